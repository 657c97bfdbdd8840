/*
 * Round-trips the protocol model through serialize, deserialize and DeepClone on sanguoSerializer
 * and compares bytes. Messages are filled through Extensible extension fields, so the checks do
 * not rely on declared members. The assembly-wide attribute turns off parallel runs, because every
 * test class shares the static state that Scene resets.
 */
using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using sanguoprotocol;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The protocol model through TypeModel's public members, as its users call them.
/// </summary>
public class ProtocolTests
{
    /// <summary>
    /// One model instance is shared by all tests; ToBytes and FromBytes both go through it.
    /// </summary>
    private static readonly sanguoSerializer s_kModel = new sanguoSerializer();

    private static byte[] ToBytes(object kMsg)
    {
        MemoryStream kStream = new MemoryStream();
        s_kModel.Serialize(kStream, kMsg);
        return kStream.ToArray();
    }

    /// <summary>
    /// A null kExisting makes the model create a new instance of kType; otherwise it reads into
    /// kExisting.
    /// </summary>
    private static object FromBytes(byte[] kBytes, object kExisting, Type kType)
    {
        return s_kModel.Deserialize(new MemoryStream(kBytes), kExisting, kType);
    }

    [Fact]
    public void FieldsOfEveryWireTypeComeBackWithTheSameBytes()
    {
        point2 kPoint = new point2();
        Extensible.AppendValue(kPoint, 1, 7);
        NCSLogin kLogin = new NCSLogin();
        // Field 1 is a varint (300 needs two bytes), field 2 a string, and field 3 the nested
        // message as bytes, so several wire types are covered.
        Extensible.AppendValue(kLogin, 1, 300);
        Extensible.AppendValue(kLogin, 2, "player");
        Extensible.AppendValue(kLogin, 3, ToBytes(kPoint));
        byte[] kBytes = ToBytes(kLogin);

        NCSLogin kRead = (NCSLogin)FromBytes(kBytes, null, typeof(NCSLogin));

        Assert.Equal(300, Extensible.GetValue<int>(kRead, 1));
        Assert.Equal("player", Extensible.GetValue<string>(kRead, 2));
        point2 kInner = (point2)FromBytes(Extensible.GetValue<byte[]>(kRead, 3), null, typeof(point2));
        Assert.Equal(7, Extensible.GetValue<int>(kInner, 1));
        Assert.Equal(kBytes, ToBytes(kRead));
        // Re-serializing what was read, and a deep clone, must both give back the bytes first
        // written.
        Assert.Equal(kBytes, ToBytes(s_kModel.DeepClone(kLogin)));
    }

    [Fact]
    public void EveryTypeOfTheModelComesBackAsItself()
    {
        int nCount = 0;
        foreach (Type kType in typeof(point2).Assembly.GetTypes())
        {
            if (kType.Namespace != "sanguoprotocol")
            {
                continue;
            }
            // Enums are made from the value 3, and every other type needs a public parameterless
            // constructor.
            object kMsg = kType.IsEnum ? Enum.ToObject(kType, 3) : Activator.CreateInstance(kType);
            if (kMsg is IExtensible)
            {
                // Field 1 gives each extensible message a non-empty payload to compare.
                Extensible.AppendValue((IExtensible)kMsg, 1, 3);
            }
            object kRead = FromBytes(ToBytes(kMsg), null, kType);
            Assert.IsType(kType, kRead);
            Assert.Equal(ToBytes(kMsg), ToBytes(kRead));
            nCount++;
        }
        // The count fixes how many namespace types the loop checked, so adding or removing one
        // changes it.
        Assert.Equal(285, nCount);
    }

    [Fact]
    public void ReadingIntoAnInstanceKeepsItsFields()
    {
        NSCLogin kExisting = new NSCLogin();
        Extensible.AppendValue(kExisting, 1, 5);
        NSCLogin kStream = new NSCLogin();
        Extensible.AppendValue(kStream, 2, "token");

        object kRead = FromBytes(ToBytes(kStream), kExisting, typeof(NSCLogin));

        // Reading into an existing instance returns that same object and merges into it: field 1
        // from before stays, and field 2 from the stream is added.
        Assert.Same(kExisting, kRead);
        Assert.Equal(5, Extensible.GetValue<int>(kExisting, 1));
        Assert.Equal("token", Extensible.GetValue<string>(kExisting, 2));
    }

    [Fact]
    public void AnInstanceOfAnotherTypeThrows()
    {
        byte[] kBytes = ToBytes(new NCSLogin());

        // The existing instance must match the requested type; an NSCLogin given for NCSLogin
        // throws InvalidCastException.
        Assert.Throws<InvalidCastException>(() => FromBytes(kBytes, new NSCLogin(), typeof(NCSLogin)));
    }

    [Fact]
    public void TheEnumReadsTheValueInTheStream()
    {
        object kRead = FromBytes(new byte[] { 0x08, 0x05 }, null, typeof(EPlayerAssetType));

        Assert.Equal((EPlayerAssetType)5, kRead);
    }
}

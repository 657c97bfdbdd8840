// The start: does Unity's part for the client. Name=Value arguments set SdkInterface.Data fields
// and the screen size (width, height); it builds the first scene (the UI camera, Game, the login
// screen), then runs the commands read from standard input and prints the screen after each.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Main and its helpers stand in for Unity's player loop, driven by lines read from standard input.
/// </summary>
public static class Program
{
    /// <summary>
    /// Arguments are applied before any object is created, so the Screen size and the SdkData
    /// fields are already set when the first scene is built.
    /// </summary>
    public static void Main(string[] kArgs)
    {
        SdkData kData = Singleton<SdkInterface>.Instance().Data;
        foreach (string strArg in kArgs)
        {
            // Splitting at the first '=' only lets a value contain '='. An argument with no '='
            // leaves one element, and reading kPair[1] then throws IndexOutOfRangeException.
            string[] kPair = strArg.Split(new char[] { '=' }, 2);
            if (kPair[0] == "width" || kPair[0] == "height")
            {
                // width and height are static fields of Screen, so the reflected field is set with
                // a null target.
                typeof(Screen).GetField(kPair[0]).SetValue(null, int.Parse(kPair[1]));
                continue;
            }
            FieldInfo kField = typeof(SdkData).GetField(kPair[0]);
            // Enum fields are parsed by member name, for example
            // ChannelType=SelteNor_Kakao_GooglePlay. Other fields go through Convert with the
            // invariant culture. A name that SdkData lacks gives a null kField, and SetValue then
            // throws NullReferenceException.
            kField.SetValue(kData, kField.FieldType.IsEnum ? Enum.Parse(kField.FieldType, kPair[1]) : Convert.ChangeType(kPair[1], kField.FieldType, CultureInfo.InvariantCulture));
        }

        UnityEngine.Object.Instantiate(Resources.Load("UI/UI_CAMERA_Prefab"));
        new GameObject("Game").AddComponent<Game>();
        UnityEngine.Object.Instantiate(Resources.Load("UI/UI_LOGIN_Prefab"));
        Engine.Frame();
        PrintScreen();

        string strLine;
        while ((strLine = Console.ReadLine()) != null)
        {
            // The command word is split off at the first space. For example, "type NameInput hello
            // world" gives the command "type" and the parameter "NameInput hello world".
            string[] kCommand = strLine.Trim().Split(new char[] { ' ' }, 2);
            string strParam = kCommand.Length > 1 ? kCommand[1] : "";
            // The target is looked up by the parameter's first word only. GameObject.Find returns
            // only active objects, so an inactive name leaves kTarget null.
            GameObject kTarget = GameObject.Find(strParam.Split(' ')[0]);
            UIPopupList kList = UnityEngine.Object.FindObjectOfType<UIPopupList>();
            if (kCommand[0] == "click" && kTarget != null)
            {
                kTarget.SendMessage("OnClick");
                Engine.Frame();
            }
            else if (kCommand[0] == "select" && kList != null)
            {
                // The whole parameter is the selection, so item names that contain spaces still
                // work.
                kList.selection = strParam;
                Engine.Frame();
            }
            else if (kCommand[0] == "type" && kTarget != null)
            {
                // The text is everything after the parameter's first space. With no space, IndexOf
                // returns -1, so "type NameInput" sets the label's text to "NameInput".
                kTarget.GetComponent<UILabel>().text = strParam.Substring(strParam.IndexOf(' ') + 1);
                Engine.Frame();
            }
            else if (kCommand[0] == "wait")
            {
                // Seconds are parsed with the invariant culture, as in "wait 1.5". A value that is
                // not a number throws FormatException.
                Engine.Run(float.Parse(strParam, CultureInfo.InvariantCulture));
            }
            else
            {
                // An unknown command, or a missing target or list, only prints this help. The
                // continue skips PrintScreen, so the screen is not printed again.
                Console.WriteLine("Cannot run '" + strLine + "'. Commands: click NAME (an active object), select ITEM (in the open list), type NAME TEXT (into its label), wait SECONDS");
                continue;
            }
            PrintScreen();
        }
    }

    static void PrintScreen()
    {
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "--- screen at {0:0.00} s", Time.time));
        // ToArray takes a snapshot of the scene list before printing. Only active root objects are
        // printed; each one prints its own subtree.
        foreach (GameObject kObj in Engine.s_kScene.ToArray())
        {
            if (kObj.transform.parent == null && kObj.activeSelf)
            {
                Print(kObj.transform, "");
            }
        }
    }

    /// <summary>
    /// Writes one line for the object and then recurses into its children, adding two spaces of
    /// indent per level. An inactive child hides its whole subtree.
    /// </summary>
    static void Print(Transform kAt, string strIndent)
    {
        GameObject kObj = kAt.gameObject;
        string strLine = strIndent + kObj.name;
        UILabel kLabel = kObj.GetComponent<UILabel>();
        UISprite kSprite = kObj.GetComponent<UISprite>();
        AudioSource kAudio = kObj.GetComponent<AudioSource>();
        Animation kAnimation = kObj.GetComponent<Animation>();
        if (kLabel != null)
        {
            // Trailing newlines are dropped and inner newlines are shown as " | ". For example,
            // "A\nB\n" prints as "A | B".
            strLine += " \"" + kLabel.text.TrimEnd('\n').Replace("\n", " | ") + "\"";
        }
        if (kObj.GetComponent<UIPopupList>() != null)
        {
            strLine += " [" + string.Join(", ", kObj.GetComponent<UIPopupList>().items) + "]";
        }
        if (kSprite != null)
        {
            strLine += string.Format(CultureInfo.InvariantCulture, " [sprite '{0}' fill {1:0.##} alpha {2:0.##}]", kSprite.spriteName, kSprite.fillAmount, kSprite.alpha);
        }
        if (kAudio != null && kAudio.isPlaying)
        {
            strLine += " [playing " + kAudio.clip.name + (kAudio.loop ? ", looping]" : "]");
        }
        if (kAnimation != null && kAnimation.isPlaying)
        {
            strLine += string.Format(CultureInfo.InvariantCulture, " [animation playing at speed {0}]", kAnimation.speed);
        }
        // Scale is shown only when x or y differs from 1; z is never checked.
        if (kAt.localScale.x != 1 || kAt.localScale.y != 1)
        {
            strLine += string.Format(CultureInfo.InvariantCulture, " [scale {0:0.###} x {1:0.###}]", kAt.localScale.x, kAt.localScale.y);
        }
        Console.WriteLine(strLine);

        foreach (Transform kChild in kAt)
        {
            if (kChild.gameObject.activeSelf)
            {
                Print(kChild, strIndent + "  ");
            }
        }
    }
}

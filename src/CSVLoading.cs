/*
 * Loading.csv is parsed once, when Instance() is first called, into a map from tip id to its text
 * and card id. GetItem returns null for an id that is not in the map.
 */
using System.Collections.Generic;

/// <summary>
/// The loading screen's tips, from StreamingAssets/Loading.csv: id, text, card id; a header line
/// first.
/// </summary>
public class CSVLoading : Singleton<CSVLoading>
{
    public class Item
    {
        public string strDesc;
        public int nCardId1;
    }

    private Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    public CSVLoading()
    {
        string[] kLines = ResourceMgr.LoadText("Loading.csv").Split('\n');
        // Starting at 1 skips the header line.
        for (int i = 1; i < kLines.Length; i++)
        {
            // Trim removes the '\r' left by CRLF line endings. Lines that do not have exactly
            // three cells are skipped, such as blank lines or texts that contain commas. For a
            // repeated id, the later line wins.
            string[] kCells = kLines[i].Trim().Split(',');
            if (kCells.Length == 3)
            {
                Item kItem = new Item();
                kItem.strDesc = kCells[1];
                kItem.nCardId1 = int.Parse(kCells[2]);
                m_kItems[int.Parse(kCells[0])] = kItem;
            }
        }
    }

    public Item GetItem(int nId)
    {
        Item kItem;
        m_kItems.TryGetValue(nId, out kItem);
        return kItem;
    }
}

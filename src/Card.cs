/// <summary>
/// A card: its id and level.
/// </summary>
public class Card
{
    public int m_nCardId;
    public int m_nLevel;

    public Card(int nCardId, int nLevel)
    {
        m_nCardId = nCardId;
        m_nLevel = nLevel;
    }
}

using UnityEngine;

/// <summary>
/// A card as a widget: its icon sprite, named by the card id, and its level.
/// </summary>
public class UIRemoteCard : MonoBehaviour
{
    public UISprite m_kIcon;
    public UILabel m_kLevel;

    public void SetRemoteCard(Card kCard)
    {
        m_kIcon.spriteName = kCard.m_nCardId.ToString();
        m_kLevel.text = kCard.m_nLevel.ToString();
    }
}

/*
 * Shows one CSVLoading row as a description label plus a card, and fades its foreground sprites in
 * as loading progresses; UILoading calls Show once and SetPercent each frame.
 */
using UnityEngine;

public class UILoadingType2 : MonoBehaviour
{
    public UISprite[] m_kForeground;
    public UILabel m_kDesc;

    public void SetPercent(float fPercent)
    {
        for (int i = 0; i < m_kForeground.Length; i++)
        {
            // Alpha equals progress, so 0.5 renders the foreground half transparent.
            m_kForeground[i].alpha = fPercent;
        }
    }

    public void Show(int nLoadingId)
    {
        CSVLoading.Item kItem = CSVLoading.Instance().GetItem(nLoadingId);

        m_kDesc.text = kItem.strDesc;

        //kCard1 card
        UIRemoteCard kUIRemoteCard1 = UICardFactory.GetUIRemoteCard();
        UIManager.AddChild(gameObject, kUIRemoteCard1.gameObject);
        kUIRemoteCard1.SetRemoteCard(new Card(kItem.nCardId1, 1));

        kUIRemoteCard1.gameObject.transform.localPosition = new Vector3(-220, -2.67409f, -10.0f);
        kUIRemoteCard1.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        kUIRemoteCard1.gameObject.SetActive(true);

        gameObject.SetActive(true);
    }

	// Use this for initialization
	void Start () {
	
	}
	
    void OnDestroy()
    {
        
    }
}

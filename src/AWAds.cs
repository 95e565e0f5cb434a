/*
 * Fetches one promotional ad for the configured os, downloads its icon, then moves the icon around
 * inside its parent. Start passes the package and os to NetWorkHelper.callAPI, with onSuccess and
 * onFail as callbacks. onSuccess reads the JSON "data" object, keeps the store link for the
 * platform and starts downloadIcon. The holder is only activated once the icon has arrived, and
 * Update only starts moving it if isNotMove is false. iconOnClick opens the stored link.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using LitJson;

public class AWAds : MonoBehaviour
{

    private bool move;
    public Vector3 startVec;
    public float speed;
    public float maxX;
    public float maxY;
    public GameObject holder;
    public NetWorkHelper NH;
    public Image icon;
    private string urlStore;
    public string os;
    public bool isNotMove = false;

    private RectTransform rect;
    // Use this for initialization
    void Start()
    {
        rect = GetComponent<RectTransform>();
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("package", "com.lannenor.nanoNinjaRun");
        dic.Add("os", os);
        StartCoroutine(NH.callAPI("http://ads.lormerix.com/getAdsGame.php", dic, onSuccess, onFail));
    }

    void onSuccess(string res)
    {
        try
        {
            JsonData json = JsonMapper.ToObject(res)["data"];
            string iconUrl = json["icon"].ToString();
            // Any os value other than exactly "android" takes the App Store link.
            if (os.Equals("android"))
            {
                this.urlStore = json["link_chplay"].ToString();
            }
            else
            {
                this.urlStore = json["link_appstore"].ToString();
            }
            StartCoroutine(downloadIcon(null, iconUrl));
        }
        catch (Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }
    void onFail(string res)
    {

    }

    public void iconOnClick()
    {
        Application.OpenURL(this.urlStore);
    }

    IEnumerator downloadIcon(Action callBack, string url)
    {
        UnityWebRequest request = UnityWebRequest.GetTexture(url);
        yield return request.Send();
        if (request.isError)
        {
            Debug.Log(request.error);
        }
        else
        {
            Texture2D texture = ((DownloadHandlerTexture)request.downloadHandler).texture;
            Rect rec = new Rect(0, 0, texture.width, texture.height);
            icon.sprite = Sprite.Create(texture, rec, new Vector2(0, 0), 1);
            holder.SetActive(true);
            if(!isNotMove)
                move = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (move)
        {
            transform.Translate(startVec * speed * Time.deltaTime);
            // Bounce rule: once local x reaches either edge of the ±maxX band, the x direction
            // flips. For example, with maxX 200 and startVec.x 1, the icon turns back at local x
            // 200 and again at -200. The y axis uses maxY the same way.
            if (rect.localPosition.x >= maxX || rect.localPosition.x <= -maxX)
            {
                startVec.x = -startVec.x;
            }

            if (rect.localPosition.y >= maxY || rect.localPosition.y <= -maxY)
            {
                startVec.y = -startVec.y;
            }
        }
    }

}

/*
 * Settings panel that shows and stores two choices and displays a date. Start marks the stored
 * background-music flag from PlayerPrefs (default 1, on) and the chapters-per-day count from
 * LocalDataMgr by showing an Arrow child on the chosen button. Clicks move the arrow and write the
 * new value back at once. The date comes from a per-player PlayerPrefs string and falls back to
 * today when that string cannot be parsed.
 */
using System;
using UnityEngine;

public class UISetting : MonoBehaviour {
    public GameObject day1Button;
    public GameObject day2Button;
    public GameObject openMusic;
    public GameObject closeMusic;
    public UILabel times;

    void Start() {
        UiHelper.onClick(OnClickEvent, day1Button, day2Button, openMusic, closeMusic);

        int state = PlayerPrefs.GetInt("playBackMusic", 1);

        if (state == 1) {
            SetButtonArrow(openMusic, true);
            SetButtonArrow(closeMusic, false);
        } else {
            SetButtonArrow(openMusic, false);
            SetButtonArrow(closeMusic, true);
        }

        // Counts other than 1 or 2 leave both arrows as the prefab set them.
        int count = LocalDataMgr.Instance.ReadChapterCountEveryDay;
        if (count == 1) {
            SetButtonArrow(day2Button, false);
            SetButtonArrow(day1Button, true);
        } else if (count == 2) {
            SetButtonArrow(day1Button, false);
            SetButtonArrow(day2Button, true);
        }

        //粘滞时间与玩家绑定
        DateTime date;
        // A missing key or text that cannot be parsed makes Parse throw, and the catch shows
        // today's date instead.
        try {
            String s = PlayerPrefs.GetString(PlayerData.uid + "Time").ToString();
            date = DateTime.Parse(s);
        } catch (Exception e){
            String r = e.Message;
            date = DateTime.Now;
        }
        // Month and day are written without zero padding.
        times.text = date.Year + "-" + date.Month + "-" + date.Day;
    }

    /// <summary>
    /// Each pair acts as a radio group: the clicked button's arrow is shown, its partner's is
    /// hidden, and the value is saved immediately.
    /// </summary>
    void OnClickEvent(GameObject go) {
        if (go == day1Button) {
            SetButtonArrow(go, true);
            day2Button.transform.FindChild("Arrow").gameObject.SetActive(false);
            LocalDataMgr.Instance.SetReadChapterCountEveryDay(1);
        } else if (go == day2Button) {
            SetButtonArrow(go, true);
            day1Button.transform.FindChild("Arrow").gameObject.SetActive(false);
            LocalDataMgr.Instance.SetReadChapterCountEveryDay(2);
        }else if (go == openMusic) {
            SetButtonArrow(go, true);
            closeMusic.transform.FindChild("Arrow").gameObject.SetActive(false);
            PlayBackMusic(true);
        } else if (go == closeMusic) {
            SetButtonArrow(go, true);
            openMusic.transform.FindChild("Arrow").gameObject.SetActive(false);
            PlayBackMusic(false);
        }
    }

    public void SetButtonArrow(GameObject go, bool state) {
        go.transform.FindChild("Arrow").gameObject.SetActive(state);
    }

    /// <summary>
    /// Stores 1 for on and 0 for off under playBackMusic, the key Start reads.
    /// </summary>
    void PlayBackMusic(bool state) {
        int value = state ? 1 : 0;
        PlayerPrefs.SetInt("playBackMusic", value);
    }
}

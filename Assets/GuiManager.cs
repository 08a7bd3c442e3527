using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

/// <summary>
/// Shows the game's panels. The panel fields hold the texts, items and buttons that GameManager sets.
/// </summary>
public class GuiManager : MonoBehaviour
{
    // The market opens on this page.
    public static int marketindex;

    // Set In UnityEditor
    public GameObject panelGameStart;
    public GameObject panelGameOver;
    public GameObject panelHorseWaitKullan;
    public GameObject map;
    public float mapSeconds = 5f;
    public PanelUstItems _PanelUst;
    public PanelHorseWaitItems _PanelHorseWait;
    public PanelLevelCompletedItems _PanelLevelCompleted;

    [Serializable]
    public class PanelUstItems {
        public GameObject panel;
        public Text time;
        public Image item3, item4, item5;
    }

    [Serializable]
    public class PanelHorseWaitItems {
        public GameObject panel;
        public Text txtTime, txtItem1, txtItem2, lblKullanHeader, lblKullanContent;
    }

    [Serializable]
    public class PanelLevelCompletedItems {
        public GameObject panel;
        public Text txtTime, txtPuan, txtCargoPoint, txtTotalPoint;
        public GameObject Buttons;
    }

    public void PanelGameStart(){ Show(panelGameStart); }
    public void PanelGameOver(){ Show(panelGameOver); }
    public void PanelLevelCompleted(){ Show(_PanelLevelCompleted.panel); }
    public void PanelHorseWait(){ Show(_PanelHorseWait.panel); }
    // The confirm panel of a rest tool.
    public void PanelHorseWaitKullan(bool show){ panelHorseWaitKullan.SetActive(show); }
    // The top panel, shown while riding.
    public void PanelUst(bool show){ _PanelUst.panel.SetActive(show); }

    public IEnumerator ShowMap(){
        map.SetActive(true);
        yield return new WaitForSeconds(mapSeconds);
        map.SetActive(false);
    }

    // One of the main panels at a time; the confirm panel closes with them.
    void Show(GameObject panel){
        foreach (GameObject p in new GameObject[] { panelGameStart, panelGameOver, _PanelHorseWait.panel, _PanelLevelCompleted.panel }){
            p.SetActive(p == panel);
        }
        panelHorseWaitKullan.SetActive(false);
    }
}

/*
 * Runs one ride session of the horse game: it starts or restores a ride, counts its time, handles
 * the horse resting when its power runs out, and scores a finished level. Every change worth
 * keeping goes the same way: read the Player record from the PrefManager, edit it, and write it
 * back with SetPlayer. The main timer runs only while a ride is going and no rest is running. The
 * rest timer counts down during a rest, and Update ends the rest when it finishes. Pause saves the
 * horse's position, power and rest state, and Resume restores the rest from the saved clock time.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// Its references to other managers are filled by FindManagers in Start, so no other public method
/// should be called before Start has run.
/// </summary>
public class GameManager : MonoBehaviour
{
    // Set In UnityEditor
    public HorseObject[] horsePrebs;
    public bool gamePause;
    /// <summary>
    /// Set from outside this class; once it is true, Update runs its game-over branch a single
    /// time, and LevelCompleteAnimation does nothing.
    /// </summary>
    public bool gameOver;
    public Transform horseSelectPoint;
    public Transform horseSelectCameraPoint;
    /// <summary>
    /// Indexed by the level number minus one, so level 1 turns on element 0.
    /// </summary>
    public List<GameObject> cargoArrivalPlaces;

    // Set Runtime
    [HideInInspector]
    public GameObject selectedHorse;
    [HideInInspector]
    public GameObject selectedCharachter;
    LocomotionPlayer playerControl;
    GuiManager guiManager;
    AudioManager audioManager;
    PrefManager prefManager;
    InputManager inputManager;
    ButtonScripts buttonScripts;
    Player player;

    TimerCS timer;
    TimerHorseWait timerHorseWait;

    [HideInInspector]
    public int selectedHorseInt;
    /// <summary>
    /// Static, so it holds across instances; GameStart clears it and then sets it again only if a
    /// fifth tool is spent.
    /// </summary>
    public static bool usingTool5=false;
    /// <summary>
    /// gameResuming means a ride is under way and lets the main timer run; horseWaiting means a
    /// rest is counting down; levelCompleted stops the game-over branch after a win.
    /// </summary>
    private bool gameResuming = false;
    private bool horseWaiting = false;
    private bool levelCompleted = false;

    /// <summary>
    /// Power values: tools 1 and 2 and index 3 set power to their rate, tools 3 and 4 multiply it,
    /// and tool5Rate is the bonus share of the coin reward.
    /// </summary>
    public float tool1Rate = 25f;
    public float tool2Rate = 60f;
    public float vungleRate = 25f;
    public float tool3Rate = 1.05f;
    public float tool4Rate = 1.05f;
    public float tool5Rate = 0.05f;

    /// <summary>
    /// Remembers which tool UseTool was asked about, so that Use, called after the player confirms,
    /// applies that same tool.
    /// </summary>
    int toolItem = 0;

    /// <summary>
    /// One-shot guards: each is cleared when its event first fires, so the event runs once and does
    /// not repeat every frame or call, and is set again when a ride starts or resumes.
    /// </summary>
    public bool gameOverSound = true;
    /// <summary>
    /// Feeds the coin reward: with 10, the earned coins are 10 * 100 = 1000.
    /// </summary>
    int property = 10;

    public bool levelcompletedSound = true;
    public bool horseWaitSound = true;

    void Start(){
        FindManagers();
        audioManager.playBackgroundMusic(true);
        GeneralSettings.SystemLanguageControl();
    }

    /// <summary>
    /// Every component is fetched from the one object tagged "Manager"; it runs again when the app
    /// regains focus so the references are fresh.
    /// </summary>
    void FindManagers(){
        guiManager = GameObject.FindGameObjectWithTag("Manager").GetComponent<GuiManager>();
        audioManager = GameObject.FindGameObjectWithTag("Manager").GetComponent<AudioManager>();
        prefManager = GameObject.FindGameObjectWithTag("Manager").GetComponent<PrefManager>();
        inputManager = GameObject.FindGameObjectWithTag("Manager").GetComponent<InputManager>();
        buttonScripts = GameObject.FindGameObjectWithTag("Manager").GetComponent<ButtonScripts>();

        timer = GameObject.FindGameObjectWithTag("Manager").GetComponent<TimerCS>();
        timerHorseWait = GameObject.FindGameObjectWithTag("Manager").GetComponent<TimerHorseWait>();
    }

    void Update(){

        // Needs all four conditions, so a rest in progress or a completed level blocks game over;
        // clearing gameOverSound stops it from running again on the next frame.
        if (gameOver && !horseWaiting &&!levelCompleted&& gameOverSound){
            Destroy(selectedHorse);
            Destroy(selectedCharachter);
            guiManager.PanelGameOver();
            audioManager.playSoundEffect(SoundEffects.GameOverSoundEffect, false);
            gameOverSound = false;
            // The saved flags are cleared so a later start does not try to restore a ride that has
            // ended.
            player = prefManager.GetPlayer();
            player.GameResuming = false;
            player.HorseWaiting = false;

            gameResuming = false;
            horseWaiting = false;

            prefManager.SetPlayer(player);
            timer.PauseTimer();
        }

        // The timer is paused on every frame in which no ride is running or a rest is under way,
        // so rest time is never added to the ride time.
        if (gameResuming && !horseWaiting){
            guiManager._PanelUst.time.text = timer.GetTime();
        }
        else{
            timer.PauseTimer();
        }

        if (horseWaiting){
            guiManager._PanelHorseWait.txtTime.text = timerHorseWait.GetTime();
            // When the rest countdown ends, the ride resumes with full power, and the full power
            // and the rest's end are saved so a restart does not bring back the exhausted state.
            if (timerHorseWait.TimeFinished){
                GameResume();
                selectedHorse.GetComponent<Horse>().Power = 100;
                player = prefManager.GetPlayer();
                player.HorseWaiting = false;
                player.HorseLastPower[selectedHorseInt] = 100;
                prefManager.SetPlayer(player);
            }
        }

    }

    /// <summary>
    /// Ends a rest and restarts the ride clock; it is called when the countdown finishes, when a
    /// tool is used, and when Resume finds the saved rest has run out.
    /// </summary>
    public void GameResume(){
        horseWaiting = false;
        horseWaitSound = true;
        timerHorseWait.PauseTimer();
        timer.UnPauseTimer();

        gameResuming = true;        
        guiManager.PanelGameStart();
    }

    /// <summary>
    /// Starts a ride. It resets the one-shot guards, then either rebuilds a saved ride (the horse
    /// at its saved pose, the rider and dog placed beside it) or puts the horse at its prefab's
    /// start pose. It restores or fills the horse's power, points the camera at the rider, and
    /// spends any power tools.
    /// </summary>
    public void GameStart(){

            usingTool5=false;
            gameResuming = true;
                timer.UnPauseTimer();
            gameOverSound = true;
            levelcompletedSound = true;
            levelCompleted = false;
            horseWaitSound = true;
            player = prefManager.GetPlayer();

                // Play Sound
            audioManager.playBackgroundFarm(true);

            guiManager.PanelGameStart();

        // Free mode is PlayerPrefs "freemode" set to 1; it has no delivery target and no visible
        // timer.
        if(PlayerPrefs.GetInt("freemode",0) != 1){
            cargoArrivalPlaces[player.LevelPlaying - 1].SetActive(true);
        }

        else{
            timerHorseWait.PauseTimer();
            guiManager._PanelUst.time.enabled = false;
        }

     
           
            selectedCharachter = GameObject.FindWithTag("Player");

            // A saved ride is restored only outside free mode; the rider goes to +1 on x and z and
            // the dog to +3, both 0.5 above the horse.
            if (player.GameResuming && PlayerPrefs.GetInt("freemode",0) == 0){

                selectedHorseInt = player.SelectedHorse;
                selectedHorse = (GameObject)Instantiate(horsePrebs[player.SelectedHorse].HorsePrefab, player.LastHorsePosition, player.LastHorseRotation);
            Vector3 riderPosition = new Vector3(selectedHorse.transform.position.x + 1, selectedHorse.transform.position.y + 0.5f, selectedHorse.transform.position.z + 1);
            Vector3 dogPosition = new Vector3(selectedHorse.transform.position.x + 3, selectedHorse.transform.position.y + 0.5f, selectedHorse.transform.position.z + 3);

            GameObject dog=GameObject.FindWithTag("dog");
            dog.transform.position = dogPosition;
                selectedCharachter.transform.position = riderPosition;
                selectedCharachter.transform.rotation = player.LastHorseRotation;
            }
            else{
                selectedHorse.transform.position = horsePrebs[selectedHorseInt].StartPosition;
                selectedHorse.transform.rotation = Quaternion.Euler(horsePrebs[selectedHorseInt].StartRotation);
            }


        // Outside free mode the horse keeps the power it had last time; in free mode it always
        // starts full at 100.
        if(PlayerPrefs.GetInt("freemode",0) != 1){
            selectedHorse.GetComponent<Horse>().Power = player.HorseLastPower[selectedHorseInt];
        }

        else{
            selectedHorse.GetComponent<Horse>().Power = 100;
        }


            // The camera's targets are cleared first so targets from an earlier ride are not kept,
            // then the rider's camera targets are added.
            playerControl = selectedCharachter.GetComponentInChildren<LocomotionPlayer>();
            Camera.main.GetComponent<cameraFollow>().targets.Clear();
            foreach (Transform target in playerControl.cameraTargets)
            {
                Camera.main.GetComponent<cameraFollow>().targets.Add(target);
            }

            Camera.main.GetComponent<cameraFollow>().selectedCamera = 1;

            // Yol haritasını oyunun başlangıcında aratan scriptt.
        if (player.LevelPlaying == 1 && PlayerPrefs.GetInt("freemode",0) == 0){
                StartCoroutine(guiManager.ShowMap());
            }


            player.SelectedHorse = selectedHorseInt;

            // Tools are used up only on a fresh start, not on a restored ride; each one spent
            // removes its last list entry. With power 80, tool 3 gives 84 and tool 4 then gives
            // 88.2.
            if (!player.GameResuming){

                if (player.PlayerTool3.Count > 0){

                    player.PlayerTool3.RemoveAt(player.PlayerTool3.Count - 1);

                    guiManager._PanelUst.item3.gameObject.SetActive(true);
                    selectedHorse.GetComponent<Horse>().Power *= tool3Rate;
                }

                if (player.PlayerTool4.Count > 0){

                    player.PlayerTool4.RemoveAt(player.PlayerTool4.Count - 1);

                    guiManager._PanelUst.item4.gameObject.SetActive(true);
                    selectedHorse.GetComponent<Horse>().Power *= tool4Rate;
                }


       if (player.PlayerTool5.Count > 0){

           player.PlayerTool5.RemoveAt(player.PlayerTool5.Count - 1);

           GameManager.usingTool5 = true;
                    guiManager._PanelUst.item5.gameObject.SetActive(true);
                }

            }
            else{
                // A restored ride goes through Resume, which decides whether a saved rest is still
                // running.
                Resume();
            }

            // Saves the removed tools and the chosen horse index.
            prefManager.SetPlayer(player);
    }

    int CalculateSuccess(){
        return 100;
    }

    int CalculateCoinEarned(){
        return (property * 100);
    }

    /// <summary>
    /// The float product is cut down to an int: 1000 * 0.05 gives 50, so a fifth tool makes the
    /// total 1050.
    /// </summary>
    int CalculateCoinExtra(){

        return (int)(property * 100 * tool5Rate);
    }

    int CalculateCoinTotal(){
        if (usingTool5){
            return CalculateCoinEarned() + CalculateCoinExtra();
        }
        else{
            return CalculateCoinEarned();
        }
    }

    /// <summary>
    /// Scores a win once per ride. It shows an interstitial ad, sends the forward-button release
    /// calls to the InputManager, stops the ride, adds the coins, saves the horse's power, and
    /// marks the ride as not resumable.
    /// </summary>
    public void LevelComplete(){


        if (levelcompletedSound){

            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
            inputManager.BtnForwardSpeedUp();
            inputManager.BtnForwardUp();
            levelCompleted = true;
            levelcompletedSound = false;
            gameResuming = false;
            audioManager.playSoundEffect(SoundEffects.LevelCompletedEffect, false);
            audioManager.playSoundEffect(SoundEffects.SuccessEffect, false);
            guiManager._PanelLevelCompleted.txtTime.text = timer.GetTime();

                player = prefManager.GetPlayer();

            // Records the level after the one just played, so finishing level 2 adds 3; the
            // Contains check keeps the list free of repeats.
            int level = player.LevelPlaying + 1;

            if (!player.CompletedLevels.Contains(level)){
                player.CompletedLevels.Add(level);
            }

            player.HorseLastPower[selectedHorseInt] = selectedHorse.GetComponent<Horse>().Power;
            player.EarnedCoin += CalculateCoinTotal();
            player.GameResuming = false;
            prefManager.SetPlayer(player);

            StartCoroutine(LevelCompleteButtons());
        }
    }

    /// <summary>
    /// Waits three seconds and then shows the buttons of the completion panel.
    /// </summary>
    public IEnumerator LevelCompleteButtons(){
        yield return new WaitForSeconds(3f);
        guiManager._PanelLevelCompleted.Buttons.SetActive(true);
    }

    /// <summary>
    /// Runs LevelComplete and then counts the panel's numbers up: the success value to 100% in
    /// steps of one, 30 ms apart, then the coins in steps of ten.
    /// </summary>
    public IEnumerator LevelCompleteAnimation(){

        if(!gameOver){
            guiManager.PanelLevelCompleted();

            LevelComplete();

            for (int i = 0; i <= CalculateSuccess(); i++){
                yield return new WaitForSeconds(.03f);
                guiManager._PanelLevelCompleted.txtPuan.text = i.ToString() + "%";
            }


            // With 1000 earned coins the loop shows 0, 10, … 1000 and adds the bonus, such as " +
            // 50", each time when tool 5 is in use.
            for (int i = 0; i <= CalculateCoinEarned(); i += 10){

                yield return new WaitForSeconds(.001f);
                guiManager._PanelLevelCompleted.txtCargoPoint.text = i.ToString();
                if (usingTool5){
                    guiManager._PanelLevelCompleted.txtCargoPoint.text += " + " + CalculateCoinExtra();
                }
            }

            // Counts to the total in steps of ten; a total that is not a multiple of ten would
            // stop at the last multiple below it.
            for (int i = 0; i <= CalculateCoinTotal(); i += 10){
                yield return new WaitForSeconds(.001f);
                guiManager._PanelLevelCompleted.txtTotalPoint.text = i.ToString();
            }



        }

    }

    /// <summary>
    /// Unity calls this when the app loses or regains focus: losing it saves the ride through
    /// Pause, and getting it back reloads the managers and runs Resume.
    /// </summary>
    public void OnApplicationPause(bool paused) {
    if (paused)
    {
        // Application just paused
        Pause();
    }
    else
    {
        // Application just resumed
        FindManagers();
        Resume();
    }
}

    /// <summary>
    /// Saves the ride only while one is running outside free mode. During a rest it also saves the
    /// time left and the clock time, so that Resume can later take off the time spent away.
    /// </summary>
    public void Pause(){

        if(gameResuming && PlayerPrefs.GetInt("freemode",0) == 0){
            player = prefManager.GetPlayer();
            player.HorseLastPower[selectedHorseInt] = selectedHorse.GetComponent<Horse>().Power;

            player.GameResuming = true;
            player.LastHorsePosition = selectedHorse.transform.position;
            player.LastHorseRotation = selectedHorse.transform.rotation;

            if (horseWaiting){
                player.HorseLastFatigueTime = timerHorseWait.GetSaveTime();
                player.HorseLastFatigueSaveTime = DateTime.Now;
                player.HorseWaiting = true;
                timerHorseWait.PauseTimer();
            }

            prefManager.SetPlayer(player);
        }
    }

    /// <summary>
    /// Acts only when the saved ride had a rest running. If more time than the rest timer's minutes
    /// field has passed since the save, the rest ends at full power; if not, the rest timer is set
    /// to the saved time left minus the time passed and carries on.
    /// </summary>
    private void Resume(){

            player = prefManager.GetPlayer();

            if (player.GameResuming && player.HorseWaiting){

                if ((DateTime.Now - player.HorseLastFatigueSaveTime).TotalMinutes > timerHorseWait.minutes){
                    
                    // After a restart the field can be empty, so the horse is found by its "Horse"
                    // tag.
                    if (selectedHorse == null){
                        selectedHorse = GameObject.FindGameObjectWithTag("Horse");
                    }

                    if (selectedHorse != null){
                        GameResume();
                        player.HorseWaiting = false;
                        player.HorseLastPower[selectedHorseInt] = 100;
                        prefManager.SetPlayer(player);
                        selectedHorse.GetComponent<Horse>().Power = 100;
                    }
                }
                else{
                  
                    // Puts back the running-ride and rest flags so that Update shows and ends the
                    // countdown as it would for a rest that never stopped.
                    horseWaiting = true;
                    horseWaitSound = true;
                    gameResuming = true;

                    // The elapsed span comes off once: whole hours, then the minutes and seconds
                    // left over. After 90 seconds, timeM is 1 and timeS is 30.
                    // SetTime receives the raw differences, which can be negative.
                    int timeH = (int)((DateTime.Now - player.HorseLastFatigueSaveTime).TotalHours);
                    int timeM = (DateTime.Now - player.HorseLastFatigueSaveTime).Minutes;
                    int timeS = (DateTime.Now - player.HorseLastFatigueSaveTime).Seconds;

                    float h = player.HorseLastFatigueTime.x - timeH;
                    float m = player.HorseLastFatigueTime.y - timeM;
                    float s = player.HorseLastFatigueTime.z - timeS;
                    
                    timerHorseWait.SetTime(new Vector3(h, m, s));
                    timerHorseWait.UnPauseTimer();
                }

            }

    }


    /// <summary>
    /// Starts a rest when the horse is exhausted: it stops forward input, sets power to 0 and saves
    /// that, shows the rest panel with the counts of tools 1 and 2, and starts the countdown. The
    /// guard makes a repeated call do nothing until GameResume clears it.
    /// </summary>
    public void HorseWait(){
        if (horseWaitSound){
            inputManager.BtnForwardSpeedUp();
            inputManager.BtnForwardUp();
            guiManager.PanelHorseWait();
            horseWaitSound = false;
            audioManager.playSoundEffect(SoundEffects.WaitEffect, false);
            horseWaiting = true;
            timerHorseWait.UnPauseTimer();
            selectedHorse.GetComponent<Horse>().Power = 0;
            player = prefManager.GetPlayer();
            player.HorseLastPower[selectedHorseInt] = 0;

            guiManager._PanelHorseWait.txtItem1.text = player.PlayerTool1.Count.ToString();
            guiManager._PanelHorseWait.txtItem2.text = player.PlayerTool2.Count.ToString();

            prefManager.SetPlayer(player);
        }
    }

    /// <summary>
    /// Tools 1 and 2 first ask for confirmation on the panel when the player has one; with none the
    /// ride is saved and the market opens. Index 3 ends the rest at once with vungleRate power and
    /// uses up no item.
    /// </summary>
    public void UseTool(int toolIndex){
        toolItem = toolIndex;

        player = prefManager.GetPlayer();

        if (toolIndex == 1){
            if (player.PlayerTool1.Count > 0){
                guiManager.PanelHorseWaitKullan(true);
                guiManager._PanelHorseWait.lblKullanHeader.text = GeneralSettings.languageList["ToolTitle0"].ToString();
                guiManager._PanelHorseWait.lblKullanContent.text = GeneralSettings.languageList["ToolDesc0"].ToString();
            }
            else{
                Pause();
                GuiManager.marketindex = 2;
                buttonScripts.Market();
            }

        }
        if (toolIndex == 2){

            if (player.PlayerTool2.Count > 0){
                guiManager.PanelHorseWaitKullan(true);
                guiManager._PanelHorseWait.lblKullanHeader.text = GeneralSettings.languageList["ToolTitle1"].ToString();
                guiManager._PanelHorseWait.lblKullanContent.text = GeneralSettings.languageList["ToolDesc1"].ToString();
            }
            else{
             
                Pause();
                GuiManager.marketindex =2;
                buttonScripts.Market();
            }
        }

        if (toolIndex == 3){
            player.HorseLastPower[selectedHorseInt] = vungleRate;
            selectedHorse.GetComponent<Horse>().Power = vungleRate;
            player.HorseWaiting = false;
            GameResume();
        }
        prefManager.SetPlayer(player);
    }

    /// <summary>
    /// Applies the tool that UseTool chose and removes one of it. Player comes from UseTool's read,
    /// so UseTool must run first; if toolItem is neither 1 nor 2, this call only saves the record
    /// again.
    /// </summary>
    public void Use(){

        if (toolItem == 1){
            player.HorseLastPower[selectedHorseInt] = tool1Rate;
            selectedHorse.GetComponent<Horse>().Power = tool1Rate;
            player.PlayerTool1.RemoveAt(player.PlayerTool1.Count - 1);
            player.HorseWaiting = false;
            GameResume();
        }
        if (toolItem == 2){
            player.HorseLastPower[selectedHorseInt] = tool2Rate;
            selectedHorse.GetComponent<Horse>().Power = tool2Rate;
            player.PlayerTool2.RemoveAt(player.PlayerTool2.Count - 1);
            player.HorseWaiting = false;
            GameResume();
        }
        prefManager.SetPlayer(player);
    }

}

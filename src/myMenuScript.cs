/*
 * One copy of this script sits on each menu button, so OnPress picks its branch by the name of the
 * GameObject it is on. Choices are stored in PlayerPrefs: "Mode" is read by tileCreator and
 * tileScript when a run starts, "SoundMode" by tileClickSound, and "SliderValue" and "GameSpeed"
 * are written from the slider. Start restores the saved slider position and shows the saved sound
 * mode, and scene 1 holds the game while scene 0 is the menu. The public panel and button fields
 * must be set on each copy whose branches use them.
 */
using UnityEngine;
using System;

public class myMenuScript : MonoBehaviour {
  public GameObject myMenuPanel;
  public GameObject modesPanel;
  public GameObject OptionPanel;
  public GameObject DialogBoxPanel;
  public GameObject classicSoundButton;
  public GameObject standardSoundButton;
  public GameObject typewritersoundbutton;
  public GameObject classicSoundDisableBtn;
  public GameObject standardSoundDisableBtn;
  public GameObject typeWriterSoundDisableBtn;
  public GameObject SliderPanel;
  /// <summary>
  /// Read only in Start to choose the layout of the three sound button pairs; OnPress writes
  /// PlayerPrefs directly and leaves this field unchanged.
  /// </summary>
  private string selectedSound;
  public AudioClip buttonSound;
  /// <summary>
  /// The exit branch creates its own local instance instead of using this field.
  /// </summary>
  private AdmobVNTIS_Interstitial ai;
  void Start () {
    if (GoogleAnalytics.instance){
      GoogleAnalytics.instance.LogScreen("White Tile Game Played");
    }
    
    ai =new AdmobVNTIS_Interstitial();
    // Falls back to 0.02 until OnSliderChange has stored a positive value under the same key.
    float sliderValue = PlayerPrefs.GetFloat("SliderValue",0.02f);
    selectedSound = PlayerPrefs.GetString("SoundMode","Classic");
    SliderPanel.GetComponent<UISlider>().sliderValue = sliderValue;
    myMenuPanel.animation.Play("FirstAnimation");
    // Each sound mode has a normal button and a "disable" button, and the saved mode shows its
    // disable button while the other two modes show their normal ones. Any other stored string
    // leaves all six objects as they were set in the scene.
    if (selectedSound == "Classic"){
      classicSoundDisableBtn.SetActive(true);
      classicSoundButton.SetActive(false);
      standardSoundButton.SetActive(true);
      standardSoundDisableBtn.SetActive(false);
      typeWriterSoundDisableBtn.SetActive(false);
      typewritersoundbutton.SetActive(true);
    }else if(selectedSound == "Standard"){
      standardSoundDisableBtn.SetActive(true);
      standardSoundButton.SetActive(false);
      classicSoundDisableBtn.SetActive(false);
      classicSoundButton.SetActive(true);
      typeWriterSoundDisableBtn.SetActive(false);
      typewritersoundbutton.SetActive(true);
    }else if(selectedSound == "TypeWriter"){
      typeWriterSoundDisableBtn.SetActive(true);
      typewritersoundbutton.SetActive(false);
      standardSoundDisableBtn.SetActive(false);
      standardSoundButton.SetActive(true);
      classicSoundDisableBtn.SetActive(false);
      classicSoundButton.SetActive(true);
    }
  }
  void Update () {
    
  }

  /// <summary>
  /// The click clip plays before any branch, so a button whose name matches none of the cases still
  /// plays it.
  /// </summary>
  void OnPress(){
    Camera.main.audio.PlayOneShot(buttonSound);
    if(name.Equals("playButton")){
      transform.parent.animation.Play("menuPanelAnimation");
      
    }else if(name.Equals("classicButton")){
      // These lowercase strings must match exactly the values that tileCreator and tileScript
      // compare against.
      PlayerPrefs.SetString("Mode","classic");
      Application.LoadLevel(1);
    }else if(name.Equals("arcadeButton")){
      PlayerPrefs.SetString("Mode","arcade");
      Application.LoadLevel(1);
    }else if(name.Equals("ZenButton")){
      PlayerPrefs.SetString("Mode","zen");
      Application.LoadLevel(1);
    }else if(name.Equals("optionButton")){
      transform.parent.animation.Play("optionButtonAnimation");
    }else if(name.Equals("moreGamesButton")){
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames");
    }else if(name.Equals("backButton")){
      Application.LoadLevel(0);
    }else if(name.Equals("exitButton")){
      // Hides the main menu and shows the yes/no dialog; its buttons reach the NoButton and
      // YesButton branches.
      myMenuPanel.SetActive(false);
      DialogBoxPanel.SetActive(true);
      AdmobVNTIS_Interstitial ai =new AdmobVNTIS_Interstitial();
      ai.showInterstitial();
    }else if(name.Equals("NoButton")){
      Application.LoadLevel(0);
    }else if(name.Equals("YesButton")){
      Application.Quit();
    }else if(name.Equals("standardButton")){
      // Sets the same layout that Start shows for "Standard", so what is shown now matches what
      // the next menu load restores.
      PlayerPrefs.SetString("SoundMode","Standard");
      standardSoundDisableBtn.SetActive(true);
      standardSoundButton.SetActive(false);
      classicSoundDisableBtn.SetActive(false);
      classicSoundButton.SetActive(true);
      typeWriterSoundDisableBtn.SetActive(false);
      typewritersoundbutton.SetActive(true);
      print("standard clicks");
    }else if(name.Equals("typeWriterButton")){
      PlayerPrefs.SetString("SoundMode","TypeWriter");
      typeWriterSoundDisableBtn.SetActive(true);
      typewritersoundbutton.SetActive(false);
      standardSoundDisableBtn.SetActive(false);
      standardSoundButton.SetActive(true);
      classicSoundDisableBtn.SetActive(false);
      classicSoundButton.SetActive(true);
      print("typerwriter clicks");
    }else if(name.Equals("classicSoundButton")){
      PlayerPrefs.SetString("SoundMode","Classic");
      classicSoundDisableBtn.SetActive(true);
      classicSoundButton.SetActive(false);
      standardSoundButton.SetActive(true);
      standardSoundDisableBtn.SetActive(false);
      typeWriterSoundDisableBtn.SetActive(false);
      typewritersoundbutton.SetActive(true);
      print("Classic clicks");
    }else if(name.Equals("backtoMenu")){
      Application.LoadLevel(0);
    }else if(name.Equals("classicSoundDisable")){
      // The three disable variants all store "Classic", and each swaps back only its own pair.
      PlayerPrefs.SetString("SoundMode","Classic");
      classicSoundDisableBtn.SetActive(false);
      classicSoundButton.SetActive(true);
    }else if(name.Equals("standardButtonDisable")){
      PlayerPrefs.SetString("SoundMode","Classic");
      standardSoundDisableBtn.SetActive(false);
      standardSoundButton.SetActive(true);
    }else if(name.Equals("typeWriterButtonDisable")){
      PlayerPrefs.SetString("SoundMode","Classic");
      typeWriterSoundDisableBtn.SetActive(false);
      typewritersoundbutton.SetActive(true);
    }
  }

  /// <summary>
  /// Replaces the main menu with the modes panel.
  /// </summary>
  void playerAnimation(){
    myMenuPanel.SetActive(false);
    modesPanel.SetActive(true);
  }

  void exitButtonMethod(){

  }

  /// <summary>
  /// Replaces the main menu with the options panel.
  /// </summary>
  void optionButtonMethod(){
    OptionPanel.SetActive(true);
    myMenuPanel.SetActive(false);
  }

  /// <summary>
  /// A positive value is saved as the slider position and as GameSpeed = value / 10, for example
  /// 0.5 gives 0.05. Zero or below leaves SliderValue as it was and stores a GameSpeed of 0.01.
  /// </summary>
  void OnSliderChange(float sliderValue){
    if (sliderValue > 0.0f){
      PlayerPrefs.SetFloat("SliderValue",sliderValue);
      float gameSpeed = sliderValue/10;
      print(gameSpeed);
      PlayerPrefs.SetFloat("GameSpeed",gameSpeed);
    }else{
      float normalSpeed = 0.01f;
      print(normalSpeed);
      PlayerPrefs.SetFloat("GameSpeed",normalSpeed);
    }
  }
}

/*
 * Plays tap and error sounds through the main camera's AudioSource. tileScript calls
 * playSoundClassic in classic and zen modes, playSound in arcade mode, and playErrorSound on a
 * miss. SoundMode is read once in Start, so a change made in the menu takes effect when this scene
 * loads again.
 */
using UnityEngine;
using System;

public class tileClickSound : MonoBehaviour {
  public AudioClip errorSound;
  public AudioClip classicSound;
  public AudioClip type1;
  public AudioClip type2;
  /// <summary>
  /// playSound uses the row number mod 26 as the slot, so row "27" plays slot 1.
  /// </summary>
  public AudioClip[] audioClips = new AudioClip[26];

  private string selectedSound;

  void Start () {
    selectedSound = PlayerPrefs.GetString("SoundMode","Classic");
  }
  void Update () {
    
  }

  public void playSound(string rowName){
    // rowName must be an integer string, such as the names tileCreator gives to rows; otherwise
    // int.Parse throws.
    int rowIndex = int.Parse(rowName);

    int clipIndex = rowIndex % 26;
      print (clipIndex);
      Camera.main.audio.PlayOneShot(audioClips[clipIndex]);
  }

  public void playSoundClassic(string rowName){
    if (selectedSound == "Standard"){
      int rowIndex = int.Parse(rowName);
      
      int clipIndex = rowIndex % 26;
      print (clipIndex);
      // Standard mode picks a random slot from 0 to 25, because the integer Range excludes its
      // upper bound; clipIndex is only printed.
      Camera.main.audio.PlayOneShot(audioClips[UnityEngine.Random.Range(0,26)]);
      
    }else if (selectedSound == "Classic"){
      Camera.main.audio.PlayOneShot(classicSound);
    }else if (selectedSound == "TypeWriter"){
      // Range(1,3) returns 1 or 2, one value for each typewriter clip.
      int randomNumber = UnityEngine.Random.Range(1,3);
      if (randomNumber == 1){
        Camera.main.audio.PlayOneShot(type1);
      }else{
        Camera.main.audio.PlayOneShot(type2);
      }
    }
  }

  public void playErrorSound(){
    Camera.main.audio.PlayOneShot(errorSound);
  }
}

/*
 * Finishes level 19 when a collider tagged Bullet enters the portal's trigger. While the level
 * runs, RunTimer advances a step every six seconds, adding to sc and scor. The hit converts the
 * steps into a score and one to three stars. It keeps the higher of the new and saved values in
 * PlayerPrefs and unlocks level 20. WaitForMe then shows the winner panel after timeDestroy
 * seconds, freezes time and arms the crystal check in Update. Start hides a crystal that was saved
 * as collected.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FinalPortal_19 : MonoBehaviour
{
   public float timeDestroy;

   public GameObject _explosion;
   public GameObject _panelWinner;
  
   public Text _score;
   public GameObject _sphere;
   /// <summary>
   /// Indexes 0, 1 and 2 are used, so the array must hold at least three stars.
   /// </summary>
   public GameObject[] _star;
   public GameObject crystal;

   private int scor;
  
   private int _counter;
   private int _time;
   public static int _scoreSocNet;
   private int t;
   private int sc = 0;
   private bool cryst = false;

   private bool doTimer = true;

   /// <summary>
   /// Ticks per step: at every sixth second, sc goes up by one and scor by 100.
   /// </summary>
   int _n = 6;
   int i = 1000;

   void Start()
   {
      _explosion.SetActive(false);

      StartCoroutine(RunTimer());
      scor = 0;
      t = 0;

      // Once Crystal_19 has been stored as 1, every later load hides the crystal.
      if(PlayerPrefs.GetInt("Crystal_19") == 1)
      {
         crystal.SetActive(false);
      }
   }


   void OnTriggerEnter(Collider col)
   {
      if (col.CompareTag("Bullet"))
      {
         _explosion.SetActive(true);
         _sphere.SetActive(false);
         StartCoroutine(WaitForMe());

         Hit.timeS = 1;

         // This simplifies to 3000 - scor. For example, a hit at 13 s comes after two steps, so
         // the score is 2800.
         var score = 2900 - (scor - 100);

         // scor reaches 3000 after 30 steps (180 s). From then on the score is fixed at 10.
         if(score <= 0)
         {
            score = 10; 
         }

         FinalPortal._scoreSocNet  = score;

         _score.text = score.ToString();
         
        // GetInt returns 0 for an absent key, and the score is never below 10, so the first clear
        // is always recorded.
        if(PlayerPrefs.GetInt("Score_19") < score)
        {
         PlayerPrefs.SetInt("Score_19", score);
        }

        // A hit before 24 s (sc 0 to 3) gives three stars, 24 to 47 s gives two, and 48 s or later
        // gives one. The conditions do not overlap.
        if (sc <= 3)
         {
            _star[0].SetActive(true);
            _star[1].SetActive(true);
            _star[2].SetActive(true);

            // Raises the saved star count only, so a weaker replay keeps the best rating.
            if(3 > PlayerPrefs.GetInt("Star19"))
            {
               PlayerPrefs.SetInt("Star19", 3);
            }

            // Unlocks level 20, and never lowers progress that is already higher.
            if (PlayerPrefs.GetInt("LevelSave") < 20)
               {
                  PlayerPrefs.SetInt("LevelSave", 20);
               }
         }

         if (sc >= 4 && sc <= 7)
         {
            _star[0].SetActive(true);
            _star[1].SetActive(true);

            if(2 > PlayerPrefs.GetInt("Star19"))
            {
               PlayerPrefs.SetInt("Star19", 2);
            }

            if (PlayerPrefs.GetInt("LevelSave") < 20)
               {
                  PlayerPrefs.SetInt("LevelSave", 20);
               }
         }

         if (sc >= 8)
         {
            _star[0].SetActive(true);

            if(1 > PlayerPrefs.GetInt("Star19"))
            {
               PlayerPrefs.SetInt("Star19", 1);
            }

            if (PlayerPrefs.GetInt("LevelSave") < 20)
               {
                  PlayerPrefs.SetInt("LevelSave", 20);
               }
         }
      }
   }

   IEnumerator WaitForMe()
   {
     
      yield return new WaitForSeconds(timeDestroy);
      _panelWinner.SetActive(true);
      // Stops the scaled-time waits in RunTimer, so the score inputs stay fixed while the panel is
      // open.
      Time.timeScale = 0;
      Button._soundBack = true;
      cryst = true;
   }

   IEnumerator RunTimer()
   {
      while (doTimer)
      {
         yield return new WaitForSeconds(1f);
         _counter = _counter + 1;
         _time = _time + 1;
         if (_counter >= _n)
         {
           
            sc++;
            _counter = 0;
            scor += 100;
         }
      }
   }

   void Update()
   {
      // Saving waits until cryst is set by the win. Resetting the shared flag keeps the save from
      // repeating each frame.
      if(Crystal._crystalOff == 1 && cryst)
      {
         PlayerPrefs.SetInt("Crystal_19", 1);
         Crystal._crystalOff = 0;
      }
   }
}

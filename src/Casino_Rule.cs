/*
 * Reads the three Casino_De components each frame and, once all have stopped, compares their
 * newDegree values. Three equal values add 50 to the Score component's score, two equal add 15,
 * and none equal add nothing. The score is saved to PlayerPrefs. A timer then plays a win or lose
 * sound, increments a saved play count and loads scene 3.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class casino_Rule : MonoBehaviour
{
	/// <summary>
	/// Holds the newDegree of each Casino_De object in de, in the same index order.
	/// </summary>
	public int[] resultDe;
	public Text txt;
	public int score;
	public Text txtScore;
	public int caseOfEndLevel;
	public GameObject[] de;
	public bool stopWheel;
	public int incScore01;
	public int incScore02;
	public float tps;
	public bool changeScene;
	public int nbOfSfx;
	public AudioSource win;
	public AudioSource lose;
	public int nbOfTimeLevelCasinoIsPlayed;

	/// <summary>
	/// nbOfSfx is shared by all three cases, so only one sound plays per round even though Update
	/// calls this every frame between 0.1 and 2 seconds.
	/// </summary>
	public virtual void PlaySfx()
	{
		if (caseOfEndLevel == 1)
		{
			while (nbOfSfx < 1)
			{
				win.Play();
				nbOfSfx++;
			}
		}
		if (caseOfEndLevel == 2)
		{
			while (nbOfSfx < 1)
			{
				win.Play();
				nbOfSfx++;
			}
		}
		if (caseOfEndLevel == 3)
		{
			while (nbOfSfx < 1)
			{
				lose.Play();
				nbOfSfx++;
			}
		}
		print(caseOfEndLevel);
	}

	public virtual void Start()
	{
		txt.text = string.Empty;
		resultDe[0] = 0;
		resultDe[1] = 1;
		resultDe[2] = 3;
		if (PlayerPrefs.HasKey("playtimeLevelCasino"))
		{
			nbOfTimeLevelCasinoIsPlayed = PlayerPrefs.GetInt("playtimeLevelCasino");
		}
		else
		{
			nbOfTimeLevelCasinoIsPlayed = 0;
		}
	}

	public virtual void Update()
	{
		resultDe[0] = ((Casino_De)de[0].GetComponent(typeof(Casino_De))).newDegree;
		resultDe[1] = ((Casino_De)de[1].GetComponent(typeof(Casino_De))).newDegree;
		resultDe[2] = ((Casino_De)de[2].GetComponent(typeof(Casino_De))).newDegree;
		if (((Casino_De)de[0].GetComponent(typeof(Casino_De))).stop && ((Casino_De)de[1].GetComponent(typeof(Casino_De))).stop && ((Casino_De)de[2].GetComponent(typeof(Casino_De))).stop)
		{
			if (resultDe[0] == resultDe[1] && resultDe[0] == resultDe[2] && resultDe[1] == resultDe[0] && resultDe[1] == resultDe[2] && resultDe[2] == resultDe[0] && resultDe[2] == resultDe[1])
			{
				txt.color = Color.yellow;
				txt.text = "you win, you have the 3 same signs";
				caseOfEndLevel = 1;
				// incScore01 stays at 1 after the first pass, so the bonus is added and saved only
				// once, although this branch runs every frame after the stop.
				while (incScore01 < 1)
				{
					((Score)txtScore.GetComponent(typeof(Score))).score = ((Score)txtScore.GetComponent(typeof(Score))).score + 50;
					PlayerPrefs.SetInt("score", ((Score)txtScore.GetComponent(typeof(Score))).score);
					PlayerPrefs.Save();
					incScore01++;
					changeScene = true;
				}
			}
			else
			{
				// Example: degrees 90, 180, 90 fail the three-equal test and match through the
				// resultDe[2] == resultDe[0] clause, giving case 2 and 15 points.
				if (resultDe[0] == resultDe[1] && resultDe[0] != resultDe[2] || resultDe[0] == resultDe[2] && resultDe[0] != resultDe[2] || resultDe[1] == resultDe[0] && resultDe[1] != resultDe[2] || resultDe[2] == resultDe[0] && resultDe[2] != resultDe[1] || resultDe[2] == resultDe[1] && resultDe[2] != resultDe[0])
				{
					txt.color = Color.green;
					txt.text = "you win, you have the 2 same signs";
					caseOfEndLevel = 2;
					while (incScore02 < 1)
					{
						((Score)txtScore.GetComponent(typeof(Score))).score = ((Score)txtScore.GetComponent(typeof(Score))).score + 15;
						PlayerPrefs.SetInt("score", ((Score)txtScore.GetComponent(typeof(Score))).score);
						PlayerPrefs.Save();
						incScore02++;
						changeScene = true;
					}
				}
				if (resultDe[0] != resultDe[1] && resultDe[0] != resultDe[2])
				{
					if (resultDe[1] != resultDe[0] && resultDe[1] != resultDe[2])
					{
						if (resultDe[2] != resultDe[0] && resultDe[2] != resultDe[1])
						{
							caseOfEndLevel = 3;
							txt.color = Color.red;
							txt.text = "you lose, you have no same signs";
							changeScene = true;
						}
					}
				}
			}
		}
		if (changeScene)
		{
			// tps counts seconds since the round ended, so the sound waits 0.1 s and the scene
			// change waits 2 s.
			tps += 1 * Time.deltaTime;
			if (tps > 0.1f && tps < 2)
			{
				PlaySfx();
			}
			if (tps >= 2)
			{
				nbOfTimeLevelCasinoIsPlayed++;
				PlayerPrefs.SetInt("playtimeLevelCasino", nbOfTimeLevelCasinoIsPlayed);
				Application.LoadLevel(3);
			}
		}
	}
}

/*
 * Sets up a race scene. Half a second after Start, it copies totalPlayerCount into the
 * totalPlayers text. For levels 3 to 10, if the stored BikeToLoadIs value is low enough, it starts
 * a coroutine that keeps destroying newenemy2 and newenemy3 clones, and half a second later it
 * activates every object in AI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ApplyDifficulty : MonoBehaviour
{
	/// <summary>
	/// EnableAI activates these objects, so every entry must be assigned; a null entry stops the
	/// loop with an exception.
	/// </summary>
	public GameObject[] AI;
	public GUIText totalPlayers;
	public string totalPlayerCount;

	private void Start()
	{
		// Invoke finds the method by its name string, so renaming TotalPlayeByTime would silently
		// skip the text update.
		Invoke("TotalPlayeByTime", 0.5f);
		// The bike limit rises with the level: levels 3-4 act for bike 1, 5-6 for bikes 1-2, 7-8
		// for 1-3 and 9-10 for 1-4. For example, level 7 with bike 3 acts, but level 7 with bike 4
		// leaves the spawned enemies untouched.
		switch (BikeSelection.levelselected)
		{
		case 3:
			if (PlayerPrefs.GetInt("BikeToLoadIs") == 1)
			{
				StartCoroutine(FindAndDeleteAI());
				Invoke("EnableAI", 0.5f);
			}
		
			break;
		case 4:
		
			if (PlayerPrefs.GetInt("BikeToLoadIs") == 1)
			{
				StartCoroutine(FindAndDeleteAI());
				Invoke("EnableAI", 0.5f);
			}
		
			break;
		case 5:
			if (PlayerPrefs.GetInt("BikeToLoadIs") == 1 || PlayerPrefs.GetInt("BikeToLoadIs") == 2)
			{
				StartCoroutine(FindAndDeleteAI());
				Invoke("EnableAI", 0.5f);
			}

			break;
		case 6:
			if (PlayerPrefs.GetInt("BikeToLoadIs") == 1 || PlayerPrefs.GetInt("BikeToLoadIs") == 2)
			{
				StartCoroutine(FindAndDeleteAI());
				Invoke("EnableAI", 0.5f);
			}

			break;
		case 7:
			if (PlayerPrefs.GetInt("BikeToLoadIs") == 1 || PlayerPrefs.GetInt("BikeToLoadIs") == 2 || PlayerPrefs.GetInt("BikeToLoadIs") == 3)
			{
				StartCoroutine(FindAndDeleteAI());
				Invoke("EnableAI", 0.5f);
			}

			break;
		case 8:
			if (PlayerPrefs.GetInt("BikeToLoadIs") == 1 || PlayerPrefs.GetInt("BikeToLoadIs") == 2 || PlayerPrefs.GetInt("BikeToLoadIs") == 3)
			{
				StartCoroutine(FindAndDeleteAI());
				Invoke("EnableAI", 0.5f);
			}

			break;
		case 9:
			if (PlayerPrefs.GetInt("BikeToLoadIs") == 1 || PlayerPrefs.GetInt("BikeToLoadIs") == 2 || PlayerPrefs.GetInt("BikeToLoadIs") == 3 || PlayerPrefs.GetInt("BikeToLoadIs") == 4)
			{
				StartCoroutine(FindAndDeleteAI());
				Invoke("EnableAI", 0.5f);
			}

			break;
		case 10:
			if (PlayerPrefs.GetInt("BikeToLoadIs") == 1 || PlayerPrefs.GetInt("BikeToLoadIs") == 2 || PlayerPrefs.GetInt("BikeToLoadIs") == 3 || PlayerPrefs.GetInt("BikeToLoadIs") == 4)
			{
				StartCoroutine(FindAndDeleteAI());
				Invoke("EnableAI", 0.5f);
			}

			break;
		}
		Debug.Log(mynewmeu.LevelNum + "djlkdadlllllllllllllllllllllllllllllllllllllllllllllllllll");
	}

	private void TotalPlayeByTime()
	{
		totalPlayers.text = totalPlayerCount;
	}

	private IEnumerator FindAndDeleteAI()
	{
		// Eight passes half a second apart cover four seconds, which catches clones spawned after
		// Start. Find returns only the first match, so each pass removes at most one object of
		// each name.
		for (int i = 0; i < 8; i++)
		{
			yield return new WaitForSeconds(0.5f);
			if (GameObject.Find("newenemy2(Clone)"))
			{
				UnityEngine.Object.Destroy(GameObject.Find("newenemy2(Clone)"));
			}
			if (GameObject.Find("newenemy3(Clone)"))
			{
				UnityEngine.Object.Destroy(GameObject.Find("newenemy3(Clone)"));
			}
		}
	}

	private void EnableAI()
	{
		for (int i = 0; i < AI.Length; i++)
		{
			Debug.Log("Executing");
			AI[i].SetActive(true);
		}
	}

	private void Update()
	{
	}
}

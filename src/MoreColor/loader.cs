/*
 * Delays the mod's setup until the game's services exist, then builds the palette, applies Harmony
 * patches and registers UManager's hooks with GOSLMA.
 */
using BepInEx;
using System.Collections;
using UnityEngine;
using HarmonyLib;
using Landfall.TABS.GameMode.Components;
using Landfall.TABS;
using Landfall.TABS.GameMode;
using UnityEngine.SceneManagement;
using Landfall.Modding;
using DM;

namespace MoreColor
{
	[BepInPlugin("MoreColor", "zorvane.cc.morecolor", "1.0.0")]
	class Loader : BaseUnityPlugin
	{
		void Awake()
		{
			// The coroutine is started by its method name, so renaming call requires changing this
			// string.
			StartCoroutine("call");
		}

		IEnumerator call()
		{
			// Waits for the ServiceLocator and its save-loader service, then 0.3 seconds of real
			// time, unaffected by time scale.
			yield return new WaitUntil(()=>FindObjectOfType<ServiceLocator>()!=null);
			yield return new WaitUntil(()=>ServiceLocator.GetService<ISaveLoaderService>() != null);
			yield return new WaitForSecondsRealtime(0.3f);
			// SLMALoader is set up before Init, which reads its SDic.
			SLMALoader.GetInstance();
			LandfallContentDatabase db=ContentDatabase.Instance().LandfallContentDatabase;
			UManager.Init(db);
			Harmony harmony=new Harmony(UManager.modname);
			harmony.PatchAll();
			GOSLMA.EditWeapons.Add(UManager.EditWeapons);
			GOSLMA.EditClothes.Add(UManager.EditClothes);
			GOSLMA.EditCombatMoves.Add(UManager.EditCombatMoves);
			GOSLMA.CodeAfterSpawn.Add(UManager.CodeAfterSpawn);
			GOSLMA.EditProjectiles.Add(UManager.EditProjectiles);
			foreach(UnitBlueprint unit in Resources.FindObjectsOfTypeAll<UnitBlueprint>())UManager.EditBlueprint(unit,db);
			Debug.Log("Loaded " + UManager.modname + " Successfully");
			Debug.Log(UManager.modname+"is made in SFT by Zorvane");
			Debug.Log(UManager.modder+"wished you a pleasant trip");
		}
	}
}

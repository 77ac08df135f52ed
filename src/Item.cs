/*
 * Tags a Unity object with a name and one of six item kinds.
 */
using UnityEngine;
using HarmonyLib;

public class Item:MonoBehaviour
	{
	public string name;
	public kind Kind;
	public enum kind
	{
		Weapon,
		Cloth,
		Skill,
		Unit,
		Projectile,
		Other,
	}
	}

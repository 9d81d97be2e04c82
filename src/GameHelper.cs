using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Small helpers the game shares: float comparison, object search, config paths, MD5 and the
/// account name and password rules.
/// </summary>
public static class GameHelper
{
	private const float FloatEpsilon = 0.0001f;

	// Account names: letters, digits and '_', 4 to 16 characters; passwords: 6 to 16 visible
	// ASCII characters.
	private static readonly Regex smUserNameRegex = new Regex("^[A-Za-z0-9_]{4,16}$");
	private static readonly Regex smPwdRegex = new Regex("^[\\x21-\\x7E]{6,16}$");

	public static bool IsFloatEqual(float a, float b)
	{
		return Math.Abs(a - b) < FloatEpsilon;
	}

	/// <summary>
	/// The first object named name in the tree under root (root included), searched depth first;
	/// null when there is none.
	/// </summary>
	public static GameObject FindGameObjectRecursive(GameObject root, string name)
	{
		if (root == null)
		{
			return null;
		}
		if (root.name == name)
		{
			return root;
		}
		Transform trans = root.transform;
		for (int i = 0; i < trans.childCount; i++)
		{
			GameObject found = FindGameObjectRecursive(trans.GetChild(i).gameObject, name);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	/// <summary>
	/// The direct children of parent.
	/// </summary>
	public static GameObject[] GetAllChildren(GameObject parent)
	{
		Transform trans = parent.transform;
		GameObject[] children = new GameObject[trans.childCount];
		for (int i = 0; i < children.Length; i++)
		{
			children[i] = trans.GetChild(i).gameObject;
		}
		return children;
	}

	/// <summary>
	/// Where a config file (a path like "/Config/X.dat") is read from: the copy packaged with the
	/// game, or the one the patcher put in the local data folder.
	/// </summary>
	public static string GetConfigFilePath(string fileName, bool inPackage)
	{
		if (inPackage)
		{
			return Application.streamingAssetsPath + fileName;
		}
		return Patcher.localDataRoot + fileName;
	}

	public static void FormattedLog(string format, params object[] args)
	{
		Debug.Log(string.Format(format, args));
	}

	/// <summary>
	/// The MD5 of the text's UTF-8 bytes, 32 lower-case hex digits.
	/// </summary>
	public static string GetMd5Hash(string input)
	{
		return GetMd5Hash(Encoding.UTF8.GetBytes(input));
	}

	public static string GetMd5Hash(byte[] input)
	{
		byte[] hash;
		using (MD5 md5 = MD5.Create())
		{
			hash = md5.ComputeHash(input);
		}
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < hash.Length; i++)
		{
			sb.Append(hash[i].ToString("x2"));
		}
		return sb.ToString();
	}

	/// <summary>
	/// The 16-digit form of the MD5: the middle 16 of the 32 hex digits.
	/// </summary>
	public static string GetMd5HashFor16(string input)
	{
		return GetMd5Hash(input).Substring(8, 16);
	}

	/// <summary>
	/// NGUI's order of the UI cameras: the highest depth first.
	/// </summary>
	public static int UICameraCompareFunc(UICamera a, UICamera b)
	{
		if (a.camera.depth < b.camera.depth)
		{
			return 1;
		}
		if (a.camera.depth > b.camera.depth)
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// Whether target lies within [minRange, maxRange + volume] of origin on the ground (x, z),
	/// compared squared.
	/// </summary>
	public static bool FastDisSample(Vector3 origin, Vector3 target, float maxRange, float minRange, float volume)
	{
		float dx = target.x - origin.x;
		float dz = target.z - origin.z;
		float sqrDis = dx * dx + dz * dz;
		float max = maxRange + volume;
		return sqrDis <= max * max && sqrDis >= minRange * minRange;
	}

	public static bool CheckUserNameFirstLetterIsDigit(string userName)
	{
		return userName.Length > 0 && char.IsDigit(userName[0]);
	}

	public static bool CheckIsUserNameMatch(string userName)
	{
		return smUserNameRegex.IsMatch(userName);
	}

	public static bool CheckIsPwdMatch(string pwd)
	{
		return smPwdRegex.IsMatch(pwd);
	}
}

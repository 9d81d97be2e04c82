/*
 * Declares a MonoBehaviour with no fields or methods.
 */
using UnityEngine;
using System.Security.Cryptography;

public class AppsFlyer : MonoBehaviour {

}

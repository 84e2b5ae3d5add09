/*
 * Serializable user record holding name, unit and job text.
 */
using UnityEngine;

[System.Serializable]
public class User
{
    public string userName;
    public string unit;
    public string job;
}

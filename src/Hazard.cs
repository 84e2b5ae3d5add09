/*
 * Serializable entry: a title used as the save lookup key plus a multi-line body.
 */
using UnityEngine;
[System.Serializable]

public class Hazard 
{
    public string introduce;
    [TextArea(1, 5)]
    public string hazard;

    public Hazard(string introduce,string hazard)
    {
        this.introduce = introduce;
        this.hazard = hazard;
    }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the tips object while a pointer is over the button and hides it on exit.
/// </summary>
public class Test : MonoBehaviour
{
    public GameObject tips;
    // Start is called before the first frame update
    void Start()
    {
        tips.SetActive(false);
    }

    public void ButtonEnter()
    {
        tips.SetActive(true);
    }
    public void ButtonExit()
    {
        tips.SetActive(false);
    }
}

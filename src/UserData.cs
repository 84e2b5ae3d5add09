/*
 * Holds the User record that a list button switches to when clicked.
 */
using UnityEngine;

public class UserData : MonoBehaviour
{
    public User user;
}

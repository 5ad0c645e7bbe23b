// Stand-in for the shooter kit's weapon: the scripts only say whether the player owns it.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
    public bool haveWeapon;
}

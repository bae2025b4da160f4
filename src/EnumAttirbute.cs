/*
 * Property attribute that carries a display label for inspector fields and enum members.
 */
using UnityEngine;

public class EnumAttirbute : PropertyAttribute
{
    public string name;

    public EnumAttirbute(string name)
    {
        this.name = name;
    }
}

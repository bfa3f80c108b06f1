/*
 * A row of three strings; maxvalue is text and needs parsing before it can be compared.
 */
using UnityEngine;

//token表
public struct TokenItem
{
    public string id;
    public string maxvalue;
    public string dollar;
}

/*
 * A row of ten string fields; gold, price, speed and the other amounts are all stored as text.
 */
using UnityEngine;

//vip表
public struct VipItem
{
    public string id;
    public string gold;
    public string practice;
    public string price;
    public string name;
    public string challenge;
    public string description;
    public string medicine;
    public string mop_up;
    public string speed;
}

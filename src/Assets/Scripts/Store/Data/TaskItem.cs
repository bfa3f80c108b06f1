/*
 * A task row of seven string fields; repeat and price are also stored as text.
 */
using UnityEngine;

//任务表
public struct TaskItem
{
    public string id;
    public string item;
    public string price;
    public string repeat;
    public string description;
    public string picture;
    public string dollar;
}

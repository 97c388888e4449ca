/*
 * Holds a list of positions, a list of diamond positions and a stack type; both lists start empty
 * and are filled by callers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Stack
{
    public List<Vector2> positions;
    public List<Vector2> diamondPositions;
    public StackType type;

    public Stack(StackType type)
    {
        positions = new List<Vector2>();
        diamondPositions = new List<Vector2>();
        this.type = type;
    }
}

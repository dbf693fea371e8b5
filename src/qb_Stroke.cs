/*
 * Records points in the order they are added and tracks the newest; GetPoints returns the live
 * list, not a copy.
 */
using UnityEngine;
using System.Collections.Generic;

public class qb_Stroke
{
    List<qb_Point> points;
    /// <summary>
    /// Null until the first AddPoint.
    /// </summary>
    qb_Point curPoint;

    public qb_Stroke()
    {
        points = new List<qb_Point>();
    }

    public qb_Point AddPoint(Vector3 position, Vector3 upVector, Vector3 dirVector)
    {
        qb_Point newPoint = new qb_Point(position, upVector, dirVector);
        points.Add(newPoint);

        curPoint = newPoint;

        return curPoint;
    }

    public List<qb_Point> GetPoints()
    {
        return points;
    }

    public qb_Point GetCurPoint()
    {
        return curPoint;
    }
}

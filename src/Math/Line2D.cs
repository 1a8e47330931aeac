/*
 * Plain holder for a line segment's start and end points, with no behaviour.
 */
using System;
using UnityEngine;

namespace IxmeNo.Math
{
    public class Line2D
    {
        public Line2D()
        {
        }

        public Vector3 StartPoint { get; set; }

        public Vector3 EndPoint { get; set; }
    }
}

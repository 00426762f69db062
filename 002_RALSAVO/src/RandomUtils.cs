using System;
using System.Collections.Generic;

/// <summary>
/// Weighted random choice: each object is picked with a chance in proportion to its Weight, so an
/// object of weight 0 is never picked. An empty list, or one whose weights are all 0, gives null.
/// </summary>
public static class RandomUtils
{
    public interface RandomObject
    {
        int Weight { get; }
    }

    static readonly Random random = new Random();

    public static T GetRandomObject<T>(List<T> objects) where T : class, RandomObject
    {
        if (objects == null) return null;
        int total = 0;
        foreach (T o in objects)
        {
            if (o.Weight > 0) total += o.Weight;
        }
        if (total <= 0) return null;
        int pick = random.Next(total);
        foreach (T o in objects)
        {
            if (o.Weight <= 0) continue;
            if (pick < o.Weight) return o;
            pick -= o.Weight;
        }
        return null;
    }
}

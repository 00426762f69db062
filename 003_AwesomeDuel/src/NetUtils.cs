/*
 * Turns arbitrary objects into readable text by reflection, for logging. PropertiesToString writes
 * one line per public property and recurses into nested objects. FieldToString walks declared
 * instance fields with growing indentation and writes all levels into one shared StringBuilder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

public static class NetUtils
{
	public static string PropertiesToString(this object proto)
    {
        StringBuilder sb = new StringBuilder();

        // Because this is an extension method, it also runs on a null target, so nested null
        // properties print as null.
        if (proto == null)
            return "null";

        Type protoType = proto.GetType();
        PropertyInfo[] properties = protoType.GetProperties();

        foreach (var property in properties)
        {
            if (property.PropertyType == typeof(byte[]))
            {
                var v = property.GetValue(proto, null) as byte[];

                sb.Append(property.Name).Append("=").Append(GameUtils.BytesToString(v)).Append("\n");
            }
            else if (Array.IndexOf(property.PropertyType.GetInterfaces(), typeof(IList)) > -1)
            {
                var v = property.GetValue(proto, null) as IList;
                sb.Append(property.Name).Append("=").Append("[");
                foreach (var o in v)
                {
                    sb.Append(o is string || o is ValueType ? o.ToString() : o.PropertiesToString()).Append(",");
                }
                // Each element ends with a comma and the count follows; for example, a list of a
                // and b prints Tags=[a,b,]:2.
                sb.Append("]:").Append(v.Count).Append("\n");
            }
            else if (property.PropertyType.IsValueType || property.PropertyType == typeof(string))
            {
                sb.Append(property.Name).Append("=").Append(property.GetValue(proto, null)).Append("\n");
            }
            else
            {
                // Any other reference type recurses into its own properties.
                sb.Append(property.Name).Append("=").Append(property.GetValue(proto, null).PropertiesToString()).Append("\n");
            }
        }

        return sb.ToString();
    }

    public static string FieldToString(this object obj, string extBlank = "", StringBuilder sb = null)
    {
        // Only the outermost call passes no builder; nested calls reuse it, so their return values
        // are ignored and everything lands in one string.
        bool isTopField = false;
        if (sb == null)
        {
            isTopField = true;
            sb = new StringBuilder();
        }

        if (obj == null)
        {
            sb.Append("null");
            return sb.ToString();
        }

        Type protoType = obj.GetType();
        if (protoType.IsValueType || protoType == typeof(string) || protoType.IsEnum)
        {
            sb.Append(obj.ToString());
        }
        else if (protoType == typeof(byte[]))
        {
            var v = obj as byte[];

            string s = GameUtils.BytesToString(v);
            sb.AppendLine(s);
        }
        else if (Array.IndexOf(protoType.GetInterfaces(), typeof(IList)) > -1)
        {
            var v = obj as IList;
            // The element count is written first, then the bracketed elements, each preceded by
            // its index.
            sb.Append("\n").Append(v.Count);
            sb.Append(extBlank).Append("[").Append("\n");

            int i = 0;
            foreach (var o in v)
            {
                sb.Append(extBlank).Append("index=").Append(i).Append("\n");
                i++;

                o.FieldToString(extBlank + "  ", sb);
                sb.Append(extBlank).Append(",\n");
                // Stops after 51 elements (index 0 to 50) and appends an ellipsis line; a list of
                // exactly 51 also gets it.
                if(i > 50)
                {
                    sb.Append(extBlank).Append("......\n");
                    break;
                }
            }
            sb.Append(extBlank).Append("]");
        }
        else
        {
            // Nested objects start on a fresh line; the top object does not.
            if (!isTopField)
                sb.Append(extBlank).Append("\n");

            // DeclaredOnly leaves out fields inherited from base classes.
            FieldInfo[] fields = protoType.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            foreach(var field in fields)
            {
                sb.Append(extBlank).Append(field.Name).Append("=");
                var o = field.GetValue(obj);
                // Each level of nesting adds two spaces of indent.
                o.FieldToString(extBlank + "  ", sb);
                sb.Append("\n");
            }
        }

        return sb.ToString();
    }
}

/*
 * Converts between typed-value Buffers and XDictionary pairs and clones wrapped AutoCAD objects. A
 * buffer is read as alternating key and value entries, the same layout ToBuffer writes, with each
 * key stored as text.
 */
using System;
using LanraRix.Data;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using DxfCode = Autodesk.AutoCAD.DatabaseServices.DxfCode;

namespace LanraRix.Application
{
  public static class Extension
  {
    public static XDictionary ToXDictionary(this Buffer source, string name)
    {
      var result = new XDictionary(name);
      var source_ = source.ToSet();
      // With five values count is 4, giving pairs (0,1) and (2,3), so an unpaired last value is
      // dropped and an empty buffer adds nothing.
      var count = source_.Count - 1;
      for (int i = 0; i < count; i += 2)
      {
        string k = source_[i].Value.ToString();
        object v = source_[i + 1].Value;
        result.Add(k, v);
      }
      return result;
    }

    public static Buffer ToBuffer(this XDictionary source)
    {
      Set<Typed> values = new Set<Typed>();
      foreach (var item in source)
      {
        string k = item.Key;
        object v = item.Value;
        Type type = v.GetType();
        // Types other than int, double and Handle are stored as text, and a null value throws at
        // GetType.
        DxfCode code = DxfCode.Text;
        if (type == typeof(int)) code = DxfCode.Int32;
        else if (type == typeof(double)) code = DxfCode.Real;
        else if (type == typeof(Handle)) code = DxfCode.Handle;
        Typed key = new Typed(DxfCode.Text, k);
        Typed value = new Typed(code, v);
        values.Add(key);
        values.Add(value);
      }
      Buffer result = new Buffer(values);
      return result;
    }

    public static T Clone<T>(this T source) where T : XObject
    {
      object reference = source.Ref<RXObject>().Clone();
      T result = ProxyExtension.Ref<T>(reference);
      return result;
    }
  }
}

/*
 * Maps properties of a legend type to setters for the form's controls and menu items whose Name is
 * contained in the property name. InitializeWith reflects over a form's fields and registers each
 * Control or ToolStripItem it finds. PopulateWith then copies a matching input object's string
 * property values through those setters. Lookups by control go the other way, from a control name
 * to the first registered property containing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ManagerUI.Common
{
  public class ControlSetterRegistrar : Dictionary<PropertyInfo, UIPropertySetter>
  {
    public UIPropertySetter GetValue(Control control)
    {
      // Matching is by substring: a control named "url" finds a property called "mgrurl". When
      // several keys contain the name, the first in the dictionary's enumeration order wins, and
      // no match returns null.
      var prop = Keys.Where(k => k.Name.Contains(control.Name)).FirstOrDefault();
      if (prop == null)
      {
        return null;
      }

      return this[prop];
    }

    public UIPropertySetter GetValue(string controlName)
    {
      var prop = Keys.Where(k => k.Name.Contains(controlName)).FirstOrDefault();
      if (prop == null)
      {
        return null;
      }

      return this[prop];
    }

    public void AddValue(PropertyInfo prop, UIPropertySetter setter)
    {
      Add(prop, setter);
    }

    /// <summary>
    /// Values that are neither a Control nor a ToolStripItem, null field values included, are
    /// skipped without error.
    /// </summary>
    public void AddValue<TLegend>(object target)
    {
      if (target is Control)
      {
        AddValue<TLegend>((Control)target);
      }
      else if (target is ToolStripItem)
      {
        AddValue<TLegend>((ToolStripItem)target);
      }
    }

    public void AddValue<TLegend>(Control control)
    {
      var prop = typeof(TLegend).GetPublicProperties()
        .Where(f => f.Name.Contains(control.Name))
        .FirstOrDefault();

      if (prop != null)
      {
        // A second registration for the same property makes Add throw, and the catch drops it, so
        // the first control bound to a property stays bound.
        try
        {
          Add(prop, new ControlPropertySetter(control));
        }
        catch (Exception)
        {
          
        }
      }
    }

    public void AddValue<TLegend>(ToolStripItem menu_item)
    {
      var prop = typeof(TLegend).GetPublicProperties()
        .Where(f => f.Name.Contains(menu_item.Name))
        .FirstOrDefault();

      if (prop != null)
      {
        try
        {
          Add(prop, new ToolStripItemPropertySetter(menu_item));
        }
        catch (Exception)
        {
          
        }
      }
    }
  }

  public static class ControlSetterRegistrarExt
  {

    public static ControlSetterRegistrar InitializeWith<TInput>(this ControlSetterRegistrar reg, Form form)
              where TInput : class
    {

      // A property named exactly "Form" on TInput is bound to the form itself before its fields
      // are scanned.
      var prop = typeof(TInput).GetPublicProperties().Where(f => f.Name == "Form").FirstOrDefault();
      if (prop != null)
      {
        reg.Add(prop, new ControlPropertySetter(form));
      }

      return InitializeWith<TInput>(reg, (Control)form);
    }

    public static ControlSetterRegistrar InitializeWith<TInput>(this ControlSetterRegistrar reg, Control form)
      where TInput : class
    {
      var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;


      // NonPublic is included so private control fields are reached too; each field's value,
      // whatever its type, goes to AddValue, which filters it.
      foreach (var f in form.GetType().GetFields(flags))
      {
        object control = f.GetValue(form);
        reg.AddValue<TInput>(control);
      }

      return reg;
    }

    public static ControlSetterRegistrar PopulateWith<TInput>(this ControlSetterRegistrar reg, TInput input)
              where TInput : class
    {
      // Every public property of TInput that has a registered setter must hold a string or null,
      // since a value of another type makes the cast throw.
      foreach (var prop in typeof(TInput).GetPublicProperties())
      {
        if (reg.ContainsKey(prop))
        {
          reg[prop].SetText((string)prop.GetValue(input, null));
        }
      }

      return reg;
    }
  }
}

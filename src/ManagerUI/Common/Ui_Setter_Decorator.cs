/*
 * Sets one property of a WinForms control or tool strip item through a set-a-value interface, and
 * wraps such setters in decorators that change or filter the value first. Control setters move the
 * assignment onto the control's UI thread, while tool strip item setters assign on the calling
 * thread. Decorators chain by holding the next setter as their Decoratee, and AdapterSetter turns
 * a key into a stored value before passing it on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ManagerUI.Common
{
  /// <summary>
  /// Set is the single entry point; subclasses supply only setProperty, which assigns the value to
  /// target.
  /// </summary>
  public abstract class UIItemPropertySetter<TItemType, TValue> : IControlPropertySetter<TValue>
  {
    protected TItemType target;

    protected abstract void setProperty(TValue value);

    public UIItemPropertySetter(TItemType target)
    {
      this.target = target;
    }

    public virtual void Set(TValue value)
    {
      setProperty(value);
    }
  }

  public abstract class ThreadedPropertySetter<TValue>
    : UIItemPropertySetter<Control, TValue>
  {
    public ThreadedPropertySetter(Control target)
      : base(target)
    {
    }

    public override void Set(TValue value)
    {
      // Invoke runs Set again on the thread that owns the control and waits for it. On that second
      // pass InvokeRequired is false and the value is assigned, so the caller returns only after
      // the assignment.
      if (target.InvokeRequired)
      {
        target.Invoke(new ControlUpdateEventHandler<TValue>(Set), value);
      }
      else
      {
        base.Set(value);
      }
    }
  }

  public class ControlTextSetter : ThreadedPropertySetter<string>
  {
    public ControlTextSetter(Control target)
      : base(target)
    {
    }
    protected override void setProperty(string value)
    {
      target.Text = value;
    }
  }

  /// <summary>
  /// Unlike the control setters, this and the other ToolStripItem setters assign on whatever thread
  /// calls Set.
  /// </summary>
  public class ToolStripItemTextSetter : UIItemPropertySetter<ToolStripItem, string>
  {
    public ToolStripItemTextSetter(ToolStripItem target)
      : base(target)
    {
    }
    protected override void setProperty(string value)
    {
      target.Text = value;
    }
  }

  public class ToolStripItemEnabledSetter : UIItemPropertySetter<ToolStripItem, bool>
  {
    public ToolStripItemEnabledSetter(ToolStripItem target)
      : base(target)
    {
    }
    protected override void setProperty(bool value)
    {
      target.Enabled = value;
    }
  }

  public class ToolStripItemFontSetter : UIItemPropertySetter<ToolStripItem, Font>
  {
    public ToolStripItemFontSetter(ToolStripItem target)
      : base(target)
    {
    }
    protected override void setProperty(Font value)
    {
      target.Font = value;
    }
  }

  public class ToolStripItemOnClickSetter : UIItemPropertySetter<ToolStripItem, EventHandler>
  {
    public ToolStripItemOnClickSetter(ToolStripItem target)
      : base(target)
    {
    }
    protected override void setProperty(EventHandler value)
    {
      // Each Set adds another handler, so setting the same handler twice makes it run twice per
      // click.
      target.Click += value;
    }
  }

  public abstract class ControlPropertyDecorator<TValue> : IControlPropertyDecorator<TValue>, IControlPropertySetter<TValue>
  {
    private IControlPropertySetter<TValue> decoratee;

    #region IControlPropertyDecorator Members
    /// <summary>
    /// Reading Decoratee before a setter has been given throws; assigning null is ignored and keeps
    /// the setter already held.
    /// </summary>
    public IControlPropertySetter<TValue> Decoratee 
    { 
      get
      {
        if (decoratee == null)
        {
          throw new NullReferenceException("decoratee");
        }

        return decoratee;
      }

      set
      {
        if (value != null)
        {
          decoratee = value;
        }
      }
    }
    #endregion

    #region IControlPropertySetter<TValue> Members

    public abstract void Set(TValue value);

    #endregion

  }

  #region concrete decorators

  public class ToUpperDecorator : ControlPropertyDecorator<string>
  {
    public ToUpperDecorator()
      : base()
    {
    }

    public ToUpperDecorator(IControlPropertySetter<string> setter)
    {
      Decoratee = setter;
    }

    #region ControlPropertyDecorator Members

    /// <summary>
    /// Null and empty strings are dropped, so the target keeps its current text; others are
    /// uppercased by invariant culture rules.
    /// </summary>
    public override void Set(string value)
    {
      if (!string.IsNullOrEmpty(value))
      {
        Decoratee.Set(value.ToUpperInvariant());
      }
    }

    #endregion
  }

  public class ToNoneDecorator : ControlPropertyDecorator<string>
  {
    public ToNoneDecorator()
      : base()
    {
    }

    public ToNoneDecorator(IControlPropertySetter<string> setter)
    {
      Decoratee = setter;
    }

    #region ControlPropertyDecorator Members

    /// <summary>
    /// Passes the text on unchanged, except that null and empty strings are dropped and the
    /// target's text stays as it was.
    /// </summary>
    public override void Set(string value)
    {
      if (!string.IsNullOrEmpty(value))
      {
        Decoratee.Set(value);
      }
    }

    #endregion
  }

  public class EmptyDecorator<TValue> : ControlPropertyDecorator<TValue>
  {
    public EmptyDecorator()
      : base()
    {
    }

    public EmptyDecorator(IControlPropertySetter<TValue> setter)
    {
      Decoratee = setter;
    }

    #region ControlPropertyDecorator Members

    /// <summary>
    /// Forwards every value unchanged, null included.
    /// </summary>
    public override void Set(TValue value)
    {
      Decoratee.Set(value);
    }

    #endregion
  }

  public class DecorateWithSymbol : ControlPropertyDecorator<string>
  {
    public enum Position { Before, After }

    private readonly Position pos;
    private readonly string symbol;
    private string format;

    public DecorateWithSymbol(string symbol, Position position)
    {
      pos = position;
      this.symbol = symbol;
      // The format is built once: symbol "%" with After gives "{0}%", so Set("50") passes "50%"
      // on.
      format = pos == Position.After ? ("{0}" + symbol) : (symbol + "{0}");
    }

    public DecorateWithSymbol(string symbol, Position position, IControlPropertySetter<string> setter)
      : this(symbol, position)
    {
      Decoratee = setter;
    }

    #region ControlPropertyDecorator Members

    public override void Set(string text)
    {
      Decoratee.Set(string.Format(format, text));
    }

    #endregion
  }

  #endregion

  /// <summary>
  /// Turns a key into a value from its table and hands that to Decoratee. IEnumerable plus Add
  /// allow a collection initializer such as { { true, "On" }, { false, "Off" } }. Decoratee must be
  /// assigned through the property, since no constructor takes it.
  /// </summary>
  public class AdapterSetter<TKey, TValue>
  : ControlPropertyDecorator<TValue>, IControlPropertySetter<TKey>, IEnumerable
  {
    #region members
    private IDictionary<TKey, TValue> possible_values = new Dictionary<TKey, TValue>();
    #endregion
    #region public API
    public void Add(TKey rule, TValue value)
    {
      possible_values.Add(rule, value);
    }

    public void Add(KeyValuePair<TKey, TValue> pair)
    {
      possible_values.Add(pair);
    }

    #endregion

    #region Control value decorator

    /// <summary>
    /// Values of TValue are ignored; only Set with a key reaches the decoratee.
    /// </summary>
    public override void Set(TValue value)
    {

    }
    #endregion

    #region Control value setter
    public void Set(TKey value)
    {
      // With the table above, Set(false) passes "Off" on; a key that was never added throws
      // KeyNotFoundException.
      Decoratee.Set(possible_values[value]);
    }
    #endregion

    public IEnumerator GetEnumerator()
    {
      return possible_values.GetEnumerator();
    }
  }

  /// <summary>
  /// Enables or disables a control on its UI thread through ThreadedPropertySetter.
  /// </summary>
  public class ControlEnabledSetter : ThreadedPropertySetter<bool>
  {
    public ControlEnabledSetter(Control target)
      : base(target)
    {
    }
    protected override void setProperty(bool value)
    {
      target.Enabled = value;
    }
  }

  public class ControlFontSetter : ThreadedPropertySetter<Font>
  {
    public ControlFontSetter(Control target)
      :
      base(target)
    {
    }
    protected override void setProperty(Font value)
    {
      target.Font = value;
    }
  }

}

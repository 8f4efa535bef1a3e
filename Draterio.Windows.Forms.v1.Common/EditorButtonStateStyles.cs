/*
 * Groups three button-state styles (hover, disabled, pressed) into one designer-editable object
 * and relays refresh requests upward. Each child style is given this object as its Parent, and
 * DoRefresh passes requests on to this object's own Parent when one is set. IsDefault and the
 * ShouldSerialize methods let the designer skip writing styles that were left at their defaults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml.Serialization;

namespace Draterio.Windows.Forms.v1.Common
{
  [Serializable]
  [TypeConverter(typeof(EditorButtonStateStylesConverter))]
  public class EditorButtonStateStyles : IRefreshable, IDisposable, IDefault
  {
    /// <summary>
    /// Refresh target above this object; while it is null, both DoRefresh overloads do nothing.
    /// </summary>
    internal IRefreshable Parent = null;

    private EditorButtonStateStyle PHoverStyle = new EditorButtonStateStyle();
    private EditorButtonStateStyle PDisabledStyle = new EditorButtonStateStyle();
    private EditorButtonStateStyle PPressedStyle = new EditorButtonStateStyle();

    public EditorButtonStateStyles()
    {
      // Points each initial style back at this object so their refresh requests can be forwarded.
      PHoverStyle.Parent = this;
      PDisabledStyle.Parent = this;
      PPressedStyle.Parent = this;
    }

    public void DoRefresh()
    {
      if (Parent != null)
      {
        Parent.DoRefresh();
      }
    }

    public void DoRefresh(Rectangle RefreshRactangle)
    { 
      if (Parent != null)
      {
        Parent.DoRefresh(RefreshRactangle);
      }
    }

    public void Dispose()
    {      
      PHoverStyle.Dispose();
      PDisabledStyle.Dispose();
      PPressedStyle.Dispose();      
    }

    [Browsable(false)]
    public bool IsDefault
    {
      // True only when all three styles are default, so changing any one style makes the whole
      // group non-default.
      get{return (PHoverStyle.IsDefault && PDisabledStyle.IsDefault && PPressedStyle.IsDefault);}
    }

    [Description("Indicates the Style that will be applied when Hover.")]
    public EditorButtonStateStyle HoverStyle
    {
      get
      {
        return PHoverStyle;
      }
      set
      {
        PHoverStyle = value;
        // The new style's Parent is set to this object, replacing any earlier owner, and then a
        // refresh is requested.
        PHoverStyle.Parent = this;
        DoRefresh();
      }
    }

    public bool ShouldSerializeHoverStyle()
    {      
      // The designer writes HoverStyle only when this returns true, that is, when the style
      // differs from its default.
      return (!PHoverStyle.IsDefault);
    }        

    [Description("Indicates the Style that will be applied when Disabled.")]
    public EditorButtonStateStyle DisabledStyle
    {
      get
      {
        return PDisabledStyle;
      }
      set
      {
        PDisabledStyle = value;
        PDisabledStyle.Parent = this;
        DoRefresh();
      }
    }

    public bool ShouldSerializeDisabledStyle()
    {      
      return (!PDisabledStyle.IsDefault);
    }

    [Description("Indicates the Style that will be applied when Pressed.")]
    public EditorButtonStateStyle PressedStyle
    {
      get
      {
        return PPressedStyle;
      }
      set
      {
        PPressedStyle = value;
        PPressedStyle.Parent = this;
        DoRefresh();
      }
    }

    public bool ShouldSerializePressedStyle()
    {      
      return (!PPressedStyle.IsDefault);
    }

  }
}

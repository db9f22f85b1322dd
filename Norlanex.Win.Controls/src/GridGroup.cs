using System;
using System.Collections.Generic;

namespace Norlanex.Win.Controls
{
  /// <summary>
  /// Named group of grid settings, holding a version tag, a name and a list of GridProperty
  /// entries, laid out for XML serialization.
  /// </summary>
  public class GridGroup
  {
    #region VERSION
    /// <summary>
    /// Value stamped into Version by the constructor; a read-back XML document without a Version
    /// element keeps this value.
    /// </summary>
    public const string VERSION = "1.0";
    [System.Xml.Serialization.XmlElement]
    public string Version { get; set; }
    #endregion

    [System.Xml.Serialization.XmlElement]
    public string Name { get; set; }
    /// <summary>
    /// Created empty in the constructor, so items can be added right after construction without a
    /// null check.
    /// </summary>
    public List<GridProperty> PropertyList { get; set; }

    public GridGroup()
    {
      this.PropertyList = new List<GridProperty>();
      this.Version = VERSION;
    }
  }

  /// <summary>
  /// Named set of GridColumn settings; Name starts as an empty string rather than null.
  /// </summary>
  public class GridProperty
  {
    #region Name
    [System.Xml.Serialization.XmlElement]
    public string Name
    {
      get { return this._name; }
      set { this._name = value; }
    }
    private string _name = string.Empty;
    #endregion

    #region GridColumns
    public List<GridColumn> GridColumns
    {
      get { return this._gridColumns; }
      set { this._gridColumns = value; }
    }
    private List<GridColumn> _gridColumns;
    #endregion

    /// <summary>
    /// Starts with an empty column list so callers can add columns at once.
    /// </summary>
    public GridProperty()
    {
      this._gridColumns = new List<GridColumn>();
    }
  }

  /// <summary>
  /// Per-column display settings in which every value is nullable, so null means no value stored.
  /// </summary>
  public class GridColumn
  {
    private string _name;
    /// <summary>
    /// IsNullable makes the serializer write a null value as an element marked xsi:nil instead of
    /// omitting it; each property below does the same.
    /// </summary>
    [System.Xml.Serialization.XmlElement(IsNullable=true)]
    public string Name
    {
      get { return this._name; }
      set { this._name = value; }
    }

    #region Header Text
    private string _headerText;
    [System.Xml.Serialization.XmlElement(IsNullable=true)]
    public string HeaderText
    {
      get { return this._headerText; }
      set { this._headerText = value; }
    }
    #endregion

    #region Width
    private int? _width = null;
    [System.Xml.Serialization.XmlElement(IsNullable = true)]
    public int? Width
    {
      get { return this._width; }
      set { this._width = value; }
    }
#endregion

    #region Index
    private int? _index = null;
    [System.Xml.Serialization.XmlElement(IsNullable = true)]
    public int? Index
    {
      get { return this._index; }
      set { this._index = value; }
    }
    #endregion

    #region Display Index
    private int? _displayIndex = null;
    [System.Xml.Serialization.XmlElement(IsNullable = true)]
    public int? DisplayIndex
    {
      get { return this._displayIndex; }
      set { this._displayIndex = value; }
    }
    #endregion

    #region Visible
    private bool? _visible = null;
    [System.Xml.Serialization.XmlElement(IsNullable = true)]
    public bool? Visible
    {
      get { return this._visible; }
      set { this._visible = value; }
    }
    #endregion

    #region Frozen
    private bool? _frozen = null;
    [System.Xml.Serialization.XmlElement(IsNullable = true)]
    public bool? Frozen
    {
      get { return this._frozen; }
      set { this._frozen = value; }
    }
    #endregion
  }
}

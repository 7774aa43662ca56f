/*
 * Holds fixed English message texts as const strings in one internal class, each text naming one
 * rule about grid sizes, columns, rows, keys or sorting modes. Because the members are const, the
 * compiler copies each value into every place that uses it, so a changed text reaches that code
 * only when it is rebuilt.
 */
using System;
using System.Resources;

namespace EvteRio.Windows.iGridLib
{
  #region iGExceptionStrings .............................

  /// <summary>
  /// The class declares nothing but constants, so its members are read through the class name and
  /// no instance is ever needed.
  /// </summary>
  internal class iGExceptionStrings
  {
    public const string cRowHdrWidthLessThanZero =
        "The row header width cannot be less than zero";
    public const string cStyleCannotBeNull =
        "Style cannot be null";
    public const string cCreateColumnsFirst =
        "Create columns first";
    public const string cCannotSetSpanRowsOrCols =
        "Cannot set span rows or cols";
    public const string cTextParseFailed =
        "Failed to parse Text";
    /// <summary>
    /// The text allows equal heights and names only a NormalCellHeight greater than Height.
    /// </summary>
    public const string cNormalHeightIsMoreThanHeight =
        "NormalCellHeight cannot be more than Height";
    public const string cInvalidSortType =
      "Invalid sort type";
    public const string cWidthIsOutOfRanges =
      "Width is out of ranges";
    public const string cHeightCannotBeLessThanZero =
      "Height cannot be less than zero";
    public const string cArrayElementCannotBeNull =
      "Array element cannot be null";
    public const string cIncorrectArrayLength =
      "Incorrect array length";
    public const string cInvalidKey =
      "Invalid key";
    /// <summary>
    /// Together with cCreateColumnsFirst, this text states the same order rule: columns must exist
    /// before any rows are added.
    /// </summary>
    public const string cCannotAddRowsBeforeCols =
      "Cannot add rows to grid without columns";
    public const string cInvalidFillWithDataSource =
      "The specified data source isn't supported";
    public const string cInvalidRowIndexOrCount =
      "Invalid row index or count";
    public const string cInvalidSpanColsValue =
      "Invalid span cols value";
    public const string cInvalidColIndexOrCount =
      "Invalid col index or count";
    public const string cInvalidSrcOrderOrDstOrder =
      "Invalid source or destination order";
    public const string cCannotSetPageCapacityAfterRowsAdded =
      "Cannot set page capacity after rows are added";
    /// <summary>
    /// Unlike the texts about heights and widths being less than zero, this one names zero as well
    /// as negative values.
    /// </summary>
    public const string cCannotSetZeroOrNegativeValue =
      "Cannot set value less or equal to zero";
    /// <summary>
    /// The bound here is one, so the text also excludes the value one itself, not only zero and
    /// negative numbers.
    /// </summary>
    public const string cCannotSetValueLessOrEqualToOne =
      "Cannot set value less or equal to one";
    public const string cCannotAddOneButtonToManyScrollBars =
      "Cannot add one button to many ScrollBars";
    public const string cCannotAddMoreThanOnRowTextCol =
      "Cannot add more than one RowText column";
    /// <summary>
    /// With the texts just above and below, this describes the rules for a row text column: at most
    /// one, placed last, with a header that is not spanned.
    /// </summary>
    public const string cRowTextColMustBeLast =
      "Only last column can be set as row text";
    public const string cRowTextColHdrCannotBeSpanned =
      "Header of row text column cannot be spanned";
    public const string cCannotRemoveExtraCols =
      "Cannot remove extra columns";
    public const string cCannotAddColsBeforeExtraCols =
      "Cannnot add columns before extra column";
    public const string cLevelCannotBeLessThanZero =
      "Level cannot be less than zero";
    public const string cCannotMoveRowsInStaySortedMode =
      "Cannot move rows in stay sorted mode";
    public const string cGroupRowCountIsGreaterThanZero =
      "Group row count is greater than zero";
    public const string cCannotCreateGroupRowsInStaySortedMode =
      "Cannot create group rows in stay sorted mode";
    /// <summary>
    /// The compiler joins the two string pieces into one constant, and the trailing space in the
    /// first piece keeps the words apart.
    /// </summary>
    public const string
      cCannotCreateGroupRowsWhenTreeColSpecifiedMode =
      "Cannot create group rows when the tree column is " +
      "different from the first";
    public const string cCannotSortHierarchicallyInStaySortedMode =
      "Cannot sort hierarchically in stay sorted mode";
    /// <summary>
    /// Describes from the other side the same conflict as
    /// cCannotSortHierarchicallyInStaySortedMode.
    /// </summary>
    public const string cStaySortedIsNotCompatibleWithSortHierarchically =
      "StaySorted is not compatible with SortHierarchically";
    public const string cKeyAlreadyExists =
      "Key already exists";
    public const string cWidthOrHeightIsLessThanZero =
      "The width and height cannot be less than zero";
    public const string cBackgroundWidthIsLessThanZero =
      "The background width cannot be less than zero";
    public const string cBackgroundHeightIsLessThanZero =
      "The background height cannot be less than zero";
    public const string cOnlyNormalColsCanContainTree =
      "Only the normal columns can contain the tree";
  }

  #endregion // iGExceptionStrings ........................
}

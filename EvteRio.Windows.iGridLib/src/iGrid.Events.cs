/*
 * Exposes the grid's events for scroll-bar custom buttons, custom-drawn cells and column headers,
 * tool tip requests, and custom sorting and grouping. Each event uses explicit add and remove
 * accessors that only combine handlers into, or remove them from, a private delegate field named
 * after the event with an f prefix. An event with custom accessors has no storage of its own, so
 * raising one means invoking that field. The Category and Description attributes group and
 * describe each event in the Windows Forms designer's property grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib {
	
	public partial class iGrid : Control, ISupportInitialize {

		#region Events

		#region Scroll Bars
		/// <summary>
		/// This is the only vertical scroll-bar event here. Click events for both bars share
		/// iGScrollBarCustomButtonClickEventHandler but keep separate fields,
		/// fVScrollBarCustomButtonClick and fHScrollBarCustomButtonClick.
		/// </summary>
		[Category("Scroll Bars"), Description("Occurs when a custom button of the vertical scroll bar is clicked.")]
		public event iGScrollBarCustomButtonClickEventHandler VScrollBarCustomButtonClick {
			// Adding a handler chains it onto the delegate stored in fVScrollBarCustomButtonClick. Adding the same handler
			// twice makes it run twice for each click. Adding null leaves the chain unchanged.
			add { fVScrollBarCustomButtonClick += value; }
			// Removal takes out only the last matching occurrence, so a handler added twice must
			// be removed twice. Removing a handler that was never added does nothing, and removing
			// the last one leaves the field null.
			remove { fVScrollBarCustomButtonClick -= value; }
		}

		/// <summary>
		/// HScrollBarCustomButtonDrawBackground has the same handler type as this event, but each
		/// has its own delegate (fHScrollBarCustomButtonDrawForeground here, fHScrollBarCustomButtonDrawBackground there). Subscribing to one does not subscribe to the
		/// other.
		/// </summary>
		[Category("Scroll Bars"), Description("Occurs when the foreground of a custom button of the horizontal scroll bar is redrawn.")]
		public event iGScrollBarCustomButtonDrawEventHandler HScrollBarCustomButtonDrawForeground {
			add { fHScrollBarCustomButtonDrawForeground += value; }
			remove { fHScrollBarCustomButtonDrawForeground -= value; }
		}

		/// <summary>
		/// The background and the foreground of the same horizontal button are raised as separate
		/// events. A handler that paints both layers has to be attached to each one.
		/// </summary>
		[Category("Scroll Bars"), Description("Occurs when the background of a custom button of the horizontal scroll bar is redrawn.")]
		public event iGScrollBarCustomButtonDrawEventHandler HScrollBarCustomButtonDrawBackground {
			add { fHScrollBarCustomButtonDrawBackground += value; }
			remove { fHScrollBarCustomButtonDrawBackground -= value; }
		}

		/// <summary>
		/// HScrollBarCustomButtonMouseUp shares this handler type and is stored separately in fHScrollBarCustomButtonMouseUp.
		/// Its handlers must be attached on their own.
		/// </summary>
		[Category("Scroll Bars"), Description("Occurs when the mouse pointer is over a custom button of the horizontal scroll bar and a mouse button is pressed.")]
		public event iGScrollBarCustomButtonMouseDownUpEventHandler HScrollBarCustomButtonMouseDown {
			add { fHScrollBarCustomButtonMouseDown += value; }
			remove { fHScrollBarCustomButtonMouseDown -= value; }
		}

		/// <summary>
		/// This event is paired with HScrollBarCustomButtonMouseDown. Detaching a handler from one
		/// of them leaves it attached to the other.
		/// </summary>
		[Category("Scroll Bars"), Description("Occurs when the mouse pointer is over a custom button of the horizontal scroll bar and a mouse button is released.")]
		public event iGScrollBarCustomButtonMouseDownUpEventHandler HScrollBarCustomButtonMouseUp {
			add { fHScrollBarCustomButtonMouseUp += value; }
			remove { fHScrollBarCustomButtonMouseUp -= value; }
		}

		/// <summary>
		/// HScrollBarCustomButtonMouseLeave shares this handler type and is stored separately in
		/// fHScrollBarCustomButtonMouseLeave.
		/// </summary>
		[Category("Scroll Bars"), Description("Occurs when the mouse pointer enters a custom button of the horizontal scroll bar.")]
		public event iGScrollBarCustomButtonMouseEnterLeaveEventHandler HScrollBarCustomButtonMouseEnter {
			add { fHScrollBarCustomButtonMouseEnter += value; }
			remove { fHScrollBarCustomButtonMouseEnter -= value; }
		}

		/// <summary>
		/// This event is paired with HScrollBarCustomButtonMouseEnter. Unsubscribing here leaves
		/// fHScrollBarCustomButtonMouseEnter untouched.
		/// </summary>
		[Category("Scroll Bars"), Description("Occurs when the mouse pointer leaves a custom button of the horizontal scroll bar.")]
		public event iGScrollBarCustomButtonMouseEnterLeaveEventHandler HScrollBarCustomButtonMouseLeave {
			add { fHScrollBarCustomButtonMouseLeave += value; }
			remove { fHScrollBarCustomButtonMouseLeave -= value; }
		}

		/// <summary>
		/// This event uses its own handler type, iGScrollBarCustomButtonMouseMoveEventHandler,
		/// which is distinct from the down/up and enter/leave types. Its handlers therefore need a
		/// separate signature.
		/// </summary>
		[Category("Scroll Bars"), Description("Occurs when the mouse pointer passes over a custom button of the horizontal scroll bar.")]
		public event iGScrollBarCustomButtonMouseMoveEventHandler HScrollBarCustomButtonMouseMove {
			add { fHScrollBarCustomButtonMouseMove += value; }
			remove { fHScrollBarCustomButtonMouseMove -= value; }
		}

		/// <summary>
		/// The handler type matches VScrollBarCustomButtonClick, so one method can serve the
		/// buttons of both bars if it is attached to each event.
		/// </summary>
		[Category("Scroll Bars"), Description("Occurs when a custom button of the horizontal scroll bar is clicked.")]
		public event iGScrollBarCustomButtonClickEventHandler HScrollBarCustomButtonClick {
			add { fHScrollBarCustomButtonClick += value; }
			remove { fHScrollBarCustomButtonClick -= value; }
		}
		#endregion

		#region Cell Appearance
		/// <summary>
		/// Until a handler is attached, fCellDynamicContents stays null, so any invocation of it
		/// must first check for null. When several handlers are attached, they run in the order
		/// they were added.
		/// </summary>
		[Category("Cell Appearance"), Description("Occurs when iGrid needs to get the text and image which are displayed in a cell. Use this event to dynamically specify them.")]
		public event iGCellDynamicContentsEventHandler CellDynamicContents {
			add { fCellDynamicContents += value; }
			remove { fCellDynamicContents -= value; }
		}

		/// <summary>
		/// The width and height requests for custom draw cells use different handler types and
		/// separate fields. Supporting both kinds of auto-sizing means subscribing to both events.
		/// </summary>
		[Category("Cell Appearance"), Description("Occurs when the grid requires the width necessary to display all the contents of a custom draw cell entirely (occurs while column width adjusting).")]
		public event iGCustomDrawCellGetWidthEventHandler CustomDrawCellGetWidth {
			add { fCustomDrawCellGetWidth += value; }
			remove { fCustomDrawCellGetWidth -= value; }
		}

		/// <summary>
		/// This is the height counterpart of CustomDrawCellGetWidth, stored in
		/// fCustomDrawCellGetHeight.
		/// </summary>
		[Category("Cell Appearance"), Description("Occurs when the grid requires the height necessary to display all the contents of a custom draw cell entirely (occurs while row height adjusting).")]
		public event iGCustomDrawCellGetHeightEventHandler CustomDrawCellGetHeight {
			add { fCustomDrawCellGetHeight += value; }
			remove { fCustomDrawCellGetHeight -= value; }
		}
		#endregion

		#region ToolTips
		/// <summary>
		/// Cells and column headers have distinct tool tip request events with different handler
		/// types, held in fRequestCellToolTipText and fRequestColHdrToolTipText.
		/// </summary>
		[Category("ToolTips"), Description("Occurs when the mouse pointer enters a cell, and iGrid is determining whether a tool tip should be displayed for this cell.")]
		public event iGRequestCellToolTipTextEventHandler RequestCellToolTipText {
			add { fRequestCellToolTipText += value; }
			remove { fRequestCellToolTipText -= value; }
		}

		/// <summary>
		/// This is the header counterpart of RequestCellToolTipText. A handler attached there does
		/// not receive header requests.
		/// </summary>
		[Category("ToolTips"), Description("Occurs when the mouse pointer enters a column header, and iGrid is determining whether a tool tip should be displayed for this column header.")]
		public event iGRequestColHdrToolTipTextEventHandler RequestColHdrToolTipText {
			add { fRequestColHdrToolTipText += value; }
			remove { fRequestColHdrToolTipText -= value; }
		}

		/// <summary>
		/// RequestColHdrElemControlToolTipText uses the same handler type but stores its handlers
		/// in fRequestColHdrElemControlToolTipText, apart from fRequestCellElemControlToolTipText. One method may handle both cells and headers, but it must fHScrollBarCustomButtonClick
		/// attached to each event.
		/// </summary>
		[Category("ToolTips"), Description("Occurs when the mouse pointer enters an elementary control (such as combo btton) in a cell, and iGrid is determining whether a tool tip should be displayed for it.")]
		public event iGRequestElemControlToolTipTextEventHandler RequestCellElemControlToolTipText {
			add { fRequestCellElemControlToolTipText += value; }
			remove { fRequestCellElemControlToolTipText -= value; }
		}

		/// <summary>
		/// This event shares iGRequestElemControlToolTipTextEventHandler with
		/// RequestCellElemControlToolTipText. Removing a handler here does not detach it from the
		/// cell event.
		/// </summary>
		[Category("ToolTips"), Description("Occurs when the mouse pointer enters a control (such as combo btton) in a column header, and iGrid is determining whether a tool tip should be displayed for it.")]
		public event iGRequestElemControlToolTipTextEventHandler RequestColHdrElemControlToolTipText {
			add { fRequestColHdrElemControlToolTipText += value; }
			remove { fRequestColHdrElemControlToolTipText -= value; }
		}
		#endregion

		#region Column Header Appearance
		/// <summary>
		/// CustomDrawColHdrBackground shares this handler type and keeps its handlers in fCustomDrawColHdrBackground, apart
		/// from fCustomDrawColHdrForeground.
		/// </summary>
		[Category("Column Header Appearance"), Description("Occurs when the foreground of a custom draw column header is redrawn.")]
		public event iGCustomDrawColHdrEventHandler CustomDrawColHdrForeground {
			add { fCustomDrawColHdrForeground += value; }
			remove { fCustomDrawColHdrForeground -= value; }
		}

		/// <summary>
		/// Detaching from this event changes only fCustomDrawColHdrBackground, and any foreground
		/// handlers stay attached.
		/// </summary>
		[Category("Column Header Appearance"), Description("Occurs when the background of a custom draw column header is redrawn.")]
		public event iGCustomDrawColHdrEventHandler CustomDrawColHdrBackground {
			add { fCustomDrawColHdrBackground += value; }
			remove { fCustomDrawColHdrBackground -= value; }
		}

		/// <summary>
		/// This is the header counterpart of CustomDrawCellGetWidth. It has its own handler type
		/// and field, so cell width handlers are not consulted for headers.
		/// </summary>
		[Category("Column Header Appearance"), Description("Occurs when the grid requires the width necessary to display all the contents of a custom draw column header entirely (occurs while column width adjusting and drawing sort info).")]
		public event iGCustomDrawColHdrGetWidthEventHandler CustomDrawColHdrGetWidth {
			add { fCustomDrawColHdrGetWidth += value; }
			remove { fCustomDrawColHdrGetWidth -= value; }
		}

		/// <summary>
		/// This is the height counterpart of CustomDrawColHdrGetWidth, stored in
		/// fCustomDrawColHdrGetHeight.
		/// </summary>
		[Category("Column Header Appearance"), Description("Occurs when the grid requires the height necessary to display all the contents of a custom draw column header entirely(occurs while header row height adjusting).")]
		public event iGCustomDrawColHdrGetHeightEventHandler CustomDrawColHdrGetHeight {
			add { fCustomDrawColHdrGetHeight += value; }
			remove { fCustomDrawColHdrGetHeight -= value; }
		}
		#endregion

		#region Sorting and Grouping
		/// <summary>
		/// Custom grouping values and custom sort comparisons are separate events with their own
		/// handler types. Handling one does not supply the other.
		/// </summary>
		[Category("Sorting and Grouping"), Description("Occurs when the grid requires the custom group value of a cell in a column with custom grouping.")]
		public event iGCustomGroupValueEventHandler CustomGroupValue {
			add { fCustomGroupValue += value; }
			remove { fCustomGroupValue -= value; }
		}

		/// <summary>
		/// When more than one handler is attached, each runs in the order added. Every comparison
		/// request reaches all attached handlers.
		/// </summary>
		[Category("Sorting and Grouping"), Description("Occurs when the grid requires to compare cells while sorting by custom criterion.")]
		public event iGCustomSortEventHandler CustomSort {
			add { fCustomSort += value; }
			remove { fCustomSort -= value; }
		}

		/// <summary>
		/// The field fBeforeContentsGrouped holds a plain EventHandler, so handlers get only a sender and EventArgs.
		/// They receive no details about the grouping column.
		/// </summary>
		[Category("Sorting and Grouping"), Description("Occurs before the rows are grouped by a column.")]
		public event EventHandler BeforeContentsGrouped {
			// EventHandler is the standard System delegate, so any method taking an object and
			// EventArgs can be attached here.
			add { fBeforeContentsGrouped += value; }
			remove { fBeforeContentsGrouped -= value; }
		}
		#endregion
		
		#endregion	

	}
}

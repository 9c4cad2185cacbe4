/*
 * Lets the mouse move and resize any number of Windows Forms controls through one shared
 * controller. Attach hooks each control's mouse and paint events, and Detach unhooks them.
 * MouseDown records the starting cursor point, size and location, sorts the point into a border
 * zone or the inner area, and may clip the cursor to the parent. MouseMove then either moves the
 * control or resizes it from that zone, keeping at least MinimumSize; MouseUp ends the drag. Every
 * handler works on the one Control field, so only one control can be dragged at a time.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace MovableController {
	public class MovableController {

		#region フィールド
		/// <summary>
		/// Set from the event sender at the start of each MouseMove and MouseDown, so the helper
		/// methods always act on the control that raised the event.
		/// </summary>
		Control _control;		// 操作する対象のコントロール
		
		Size _controlBeforeSize;
		/// <summary>
		/// Taken at MouseDown; MoveControl also rewrites the control location after each step.
		/// </summary>
		Point _controlBeforeLocation, _cursorBeforeLocation;
		
		/// <summary>
		/// Zone chosen at MouseDown; ResizeControl keeps using it for the whole drag, even after
		/// the cursor leaves that zone.
		/// </summary>
		LocationKind _draggingKind;
		
		bool _isDraggingForResizing = false;
		bool _isDraggingForMove = false;
		
		int _resizingBorderWidth = 10;	// リサイズ操作が可能なコントロール端からの幅
		/// <summary>
		/// The default of 30 x 30 is exactly three times the default border width of 10, the
		/// smallest value the MinimumSize setter accepts.
		/// </summary>
		Size _minimumSize = new System.Drawing.Size( 30, 30 );
		
		/// <summary>
		/// Lets Attach and Detach ignore a control that is already attached or was never attached,
		/// so handlers are never hooked twice or removed when absent.
		/// </summary>
		ArrayList _attachedControls = new ArrayList();
		#endregion フィールド
		
		#region コンストラクタ
		public MovableController() {
		}
		#endregion コンストラクタ

		
		#region プロパティ
		/// <summary>
		/// コントロール端からのリサイズ可能な幅
		/// </summary>
		public int ResizingBorderWidth {
			get { return this._resizingBorderWidth; }
			set {
				// Zero and negative widths are rejected.
				if (!(value > 0)) throw new ArgumentOutOfRangeException("小于0");
				this._resizingBorderWidth = value;
			}
		}

		public Size MinimumSize {
			get { return this._minimumSize; }
			// Each dimension must be at least three border widths, so an inner move area remains.
			// For example, at width 30 with border 10, X 0–10 is Left, X 20–30 is Right and X
			// 11–19 is Inner.
			set {
				if (value.Height < this.ResizingBorderWidth * 3) throw new ArgumentOutOfRangeException("Height 属性未到 ResizingBorderWidth 的 3 倍");
				if (value.Width < this.ResizingBorderWidth * 3) throw new ArgumentOutOfRangeException("Width 属性未到 ResizingBorderWidth 的 3 倍");
				this._minimumSize = value;
			}
		}
		#endregion プロパティ

		#region プロパティ（Private）
		private ArrayList AttachedControls {
			get { return this._attachedControls; }
		}

		/// <summary>
		/// 操作対象のコントロール
		/// </summary>
		Control Control {
			get { return this._control; }
			set {
				if (value == null) throw new ArgumentNullException("null 偱偡丅");
				this._control = value;
			}
		}

		Point ControlBeforeLocation {
			get { return this._controlBeforeLocation; }
			set { this._controlBeforeLocation = value; }
		}

		Size ControlBeforeSize {
			get { return this._controlBeforeSize; }
			set { this._controlBeforeSize = value; }
		}

		Point CursorBeforeLocation {
			get { return this._cursorBeforeLocation; }
			set { this._cursorBeforeLocation = value; }
		}

		LocationKind DraggingKind {
			get { return this._draggingKind; }
			set { this._draggingKind = value; }
		}

		/// <summary>
		/// リサイズしているか
		/// </summary>
		bool IsDraggingForResizing {
			get { return this._isDraggingForResizing; }
			set { this._isDraggingForResizing = value; }
		}

		/// <summary>
		/// 移動しているか
		/// </summary>
		bool IsDraggingForMove {
			get { return this._isDraggingForMove; }
			set { this._isDraggingForMove = value; }
		}
		#endregion プロパティ（Private）

		
		#region メソッド（Public）
		/// <summary>
		/// 操作対象としてコントロールを指定
		/// </summary>
		public void Attach(Control anAttachingControl) {
			if (anAttachingControl == null) throw new ArgumentNullException("null");

			// 現在のサイズがMinimumSizeを下回っていたらそれに設定する。
			if (IsUnderMinimumSize(anAttachingControl.Size)) {
				if (anAttachingControl.Size.Height < this.MinimumSize.Height) {
					anAttachingControl.Size = new Size(anAttachingControl.Width, this.MinimumSize.Height);
				}
				if (anAttachingControl.Size.Width < this.MinimumSize.Width) {
					anAttachingControl.Size = new Size(this.MinimumSize.Width, anAttachingControl.Height);
				}
			}

			// アタッチ済みでないものしかアタッチしない。
			if (!AttachedControls.Contains(anAttachingControl)) {
				AttachedControls.Add(anAttachingControl);
				AttachControlEvent(anAttachingControl);
			}
		}

		public void Detach(Control aDetachingControl) {
			if (aDetachingControl == null) throw new ArgumentNullException("null");

			// アタッチ済みのものしかできない。
			if (AttachedControls.Contains(aDetachingControl)) {
				AttachedControls.Remove(aDetachingControl);
				DetachControlEvent(aDetachingControl);
				
				// Clears any resize cursor that MouseMove left on the control.
				aDetachingControl.Cursor = Cursors.Default;
			}
		}
		#endregion メソッド（Public）

		#region メソッド（Private）
		private void AttachControlEvent(Control aTargetControl) {
			aTargetControl.MouseDown += new MouseEventHandler(AttachedControl_MouseDown);
			aTargetControl.MouseMove += new MouseEventHandler(AttachedControl_MouseMove);
			aTargetControl.MouseUp += new MouseEventHandler(AttachedControl_MouseUp);
			aTargetControl.Paint += new PaintEventHandler(AttachedControl_Paint);
		}

		private void DetachControlEvent(Control aTargetControl) {
			aTargetControl.MouseDown -= new MouseEventHandler(AttachedControl_MouseDown);
			aTargetControl.MouseMove -= new MouseEventHandler(AttachedControl_MouseMove);
			aTargetControl.MouseUp -= new MouseEventHandler(AttachedControl_MouseUp);
			aTargetControl.Paint -= new PaintEventHandler(AttachedControl_Paint);
		}

		/// <summary>
		/// Uses coordinates relative to the control. Corners are tested before edges, so the square
		/// where two border bands overlap counts as a corner. With a 100 x 80 control and border
		/// 10, (5, 5) is UpperLeft, (95, 40) is Right and (50, 50) is Inner.
		/// </summary>
		LocationKind GetLocationKind(Point aCursorLocation) {
			LocationKind locationKind;

			if (aCursorLocation.X <= 0 && this.Control.Width < aCursorLocation.X || 
				aCursorLocation.Y <= 0 && this.Control.Height < aCursorLocation.Y) {
				locationKind = LocationKind.Outer;
			} else if (aCursorLocation.X <= this.ResizingBorderWidth && aCursorLocation.Y <= this.ResizingBorderWidth) {
				locationKind = LocationKind.UpperLeft;
			} else if (this.Control.Width - this.ResizingBorderWidth <= aCursorLocation.X && aCursorLocation.Y <= this.ResizingBorderWidth) {
				locationKind = LocationKind.UpperRight;
			} else if (aCursorLocation.X <= this.ResizingBorderWidth && this.Control.Height - this.ResizingBorderWidth <= aCursorLocation.Y) {
				locationKind = LocationKind.LowerLeft;
			} else if (this.Control.Width - this.ResizingBorderWidth <= aCursorLocation.X && this.Control.Height - this.ResizingBorderWidth <= aCursorLocation.Y) {
				locationKind = LocationKind.LowerRight;
			} else if (aCursorLocation.Y <= this.ResizingBorderWidth) {
				locationKind = LocationKind.Upper;
			} else if (this.Control.Height - this.ResizingBorderWidth <= aCursorLocation.Y) {
				locationKind = LocationKind.Lower;
			} else if (aCursorLocation.X <= this.ResizingBorderWidth) {
				locationKind = LocationKind.Left;
			} else if (this.Control.Width - this.ResizingBorderWidth <= aCursorLocation.X) {
				locationKind = LocationKind.Right;
			} else {
				locationKind = LocationKind.Inner;
			}

			return locationKind;
		}

		bool IsUnderMinimumSize(Size aControlSize) {
			if (aControlSize.Width <= this.MinimumSize.Width || aControlSize.Height <= this.MinimumSize.Height) {
				return true;
			} else return false;
		}

		/// <summary>
		/// Each case first compares with the current cursor, so repeated mouse moves in the same
		/// zone do not reassign it.
		/// </summary>
		void SetupCursor(LocationKind aLocationKind) {
			switch (aLocationKind) {
				case LocationKind.Upper:
				case LocationKind.Lower:
					if (this.Control.Cursor != Cursors.SizeNS) {
						this.Control.Cursor = Cursors.SizeNS;
					}
					break;
				case LocationKind.UpperRight:
				case LocationKind.LowerLeft:
					if (this.Control.Cursor != Cursors.SizeNESW) {
						this.Control.Cursor = Cursors.SizeNESW;
					}
					break;
				case LocationKind.Right:
				case LocationKind.Left:
					if (this.Control.Cursor != Cursors.SizeWE) {
						this.Control.Cursor = Cursors.SizeWE;
					}
					break;
				case LocationKind.LowerRight:
				case LocationKind.UpperLeft:
					if (this.Control.Cursor != Cursors.SizeNWSE) {
						this.Control.Cursor = Cursors.SizeNWSE;
					}
					break;
				case LocationKind.Inner:
					if (this.Control.Cursor != Cursors.SizeAll) {
						this.Control.Cursor = Cursors.SizeAll;
					}
					break;
				// Reached by Outer.
				default:
					this.Control.Cursor = Cursors.Default;
					break;
			}
		}

		/// <summary>
		/// Two kinds of edge behave differently. For right and bottom edges, the control's origin
		/// stays fixed, so the cursor offset from MouseDown is added to ControlBeforeSize. For
		/// example, a width of 100 grabbed at X 95 and dragged to X 120 gives deltaX -25 and width
		/// 125. For left and top edges, the origin moves with the edge, so each event applies its
		/// delta to the current size and location. That puts the cursor back at its starting offset
		/// inside the control.
		/// </summary>
		void ResizeControl(Point aCursorLocation) {
			int deltaX, deltaY;
			Size resizedSize;
			Point controlNewLocation;

			switch (this.DraggingKind) {
				case LocationKind.Upper:
					// 位置
					deltaY = aCursorLocation.Y - this.CursorBeforeLocation.Y;
					// サイズ
					resizedSize = new Size(this.Control.Width, this.Control.Height - deltaY);
					// 位置
					controlNewLocation = new Point(this.Control.Location.X, this.Control.Location.Y + deltaY);

					ResizeControl(controlNewLocation, resizedSize);
					break;
				// Width uses the fixed-origin rule and height the moving-edge rule, because only
				// the top edge moves the origin.
				case LocationKind.UpperRight:
					deltaY = aCursorLocation.Y - this.CursorBeforeLocation.Y;
					deltaX = this.CursorBeforeLocation.X - aCursorLocation.X;
					resizedSize = new Size(this.ControlBeforeSize.Width - deltaX, this.Control.Height - deltaY);
					controlNewLocation = new Point(this.Control.Location.X, this.Control.Location.Y + deltaY);

					ResizeControl(controlNewLocation, resizedSize);
					break;
				case LocationKind.Right:
					deltaX = this.CursorBeforeLocation.X - aCursorLocation.X;
					resizedSize = new Size(this.ControlBeforeSize.Width - deltaX, this.ControlBeforeSize.Height);

					ResizeControl(resizedSize);
					break;
				case LocationKind.LowerRight:
					deltaX = this.CursorBeforeLocation.X - aCursorLocation.X;
					deltaY = this.CursorBeforeLocation.Y - aCursorLocation.Y;
					resizedSize = new Size(this.ControlBeforeSize.Width - deltaX, this.ControlBeforeSize.Height - deltaY);

					ResizeControl(resizedSize);
					break;
				case LocationKind.Lower:
					deltaY = this.CursorBeforeLocation.Y - aCursorLocation.Y;
					resizedSize = new Size(this.ControlBeforeSize.Width, this.ControlBeforeSize.Height - deltaY);

					ResizeControl(resizedSize);
					break;
				// The mirror of UpperRight: height uses the fixed-origin rule and width the
				// moving-edge rule.
				case LocationKind.LowerLeft:
					deltaY = this.CursorBeforeLocation.Y - aCursorLocation.Y;
					deltaX = aCursorLocation.X - this.CursorBeforeLocation.X;
					resizedSize = new Size(this.Control.Width - deltaX, this.ControlBeforeSize.Height - deltaY);
					controlNewLocation = new Point(this.Control.Location.X + deltaX, this.Control.Location.Y);

					ResizeControl(controlNewLocation, resizedSize);
					break;
				case LocationKind.Left:
					deltaX = aCursorLocation.X - this.CursorBeforeLocation.X;
					resizedSize = new Size(this.Control.Width - deltaX, this.Control.Height);
					controlNewLocation = new Point(this.Control.Location.X + deltaX, this.Control.Location.Y);

					ResizeControl(controlNewLocation, resizedSize);
					break;
				case LocationKind.UpperLeft:
					deltaY = aCursorLocation.Y - this.CursorBeforeLocation.Y;
					deltaX = aCursorLocation.X - this.CursorBeforeLocation.X;
					resizedSize = new Size(this.Control.Width - deltaX, this.Control.Height - deltaY);
					controlNewLocation = new Point(this.Control.Location.X + deltaX, this.Control.Location.Y + deltaY);

					ResizeControl(controlNewLocation, resizedSize);
					break;
			}
			// Repaints at once so the new bounds show during the drag.
			this.Control.Refresh();
		}

		/// <summary>
		/// Used only by drags that leave the location unchanged. Each side below the minimum is
		/// raised to it independently.
		/// </summary>
		void ResizeControl(Size aNewSize) {
			// 現在のサイズがMinimumSizeを下回っていたらそれに設定する。
			if (IsUnderMinimumSize(aNewSize)) {
				int resizedWidth = MinimumSize.Width;
				int resizedHeight = MinimumSize.Height;
				if (MinimumSize.Width < aNewSize.Width) {
					resizedWidth = aNewSize.Width;
				}
				if (MinimumSize.Height < aNewSize.Height) {
					resizedHeight = aNewSize.Height;
				}

				this.Control.Size = new Size(resizedWidth, resizedHeight);
			} else {
				this.Control.Size = aNewSize;
			}
		}

		/// <summary>
		/// When a side is clamped, the location is recomputed so the opposite edge stays put. For
		/// example, with Left 100, Width 40 and minimum 30, a requested width of 25 gives width 30
		/// and X = 100 + 40 - 30 = 110, so the right edge stays at 140.
		/// </summary>
		void ResizeControl(Point aNewLocation, Size aNewSize) {
			// 現在のサイズがMinimumSizeを下回っていたらそれに設定する。
			if (IsUnderMinimumSize(aNewSize)) {

				int resizedWidth = aNewSize.Width;
				int resizedHeight = aNewSize.Height;
				int newLocationX = aNewLocation.X;
				int newLocationY = aNewLocation.Y;
				
				// 幅について
				if (aNewSize.Width <= MinimumSize.Width) {
					resizedWidth = MinimumSize.Width;

					// For UpperRight the left edge is the fixed one, so X returns to its position
					// at MouseDown.
					if (this.DraggingKind == LocationKind.UpperRight) {
						newLocationX = ControlBeforeLocation.X;
					} else {
						newLocationX = this.Control.Left + this.Control.Size.Width - MinimumSize.Width;
					}
				}
				
				// 高さについて
				if (aNewSize.Height <= MinimumSize.Height) {
					// For LowerLeft the top edge is fixed, so Y returns to its position at
					// MouseDown.
					if (this.DraggingKind == LocationKind.LowerLeft) {
						newLocationY = ControlBeforeLocation.Y;
					} else {
						newLocationY = this.Control.Top + this.Control.Size.Height - MinimumSize.Height;
					}
					resizedHeight = MinimumSize.Height;
				}

				this.Control.SetBounds(newLocationX, newLocationY, resizedWidth, resizedHeight, BoundsSpecified.All);
			} else {
				this.Control.SetBounds(aNewLocation.X, aNewLocation.Y, aNewSize.Width, aNewSize.Height, BoundsSpecified.All);
			}
		}

		/// <summary>
		/// Adds the cursor's offset from the grab point to the stored location, then stores the
		/// result. Once the control has moved, the cursor sits at the grab point again, so each
		/// event applies only its own step. For example, a control at (50, 50) grabbed at (20, 20)
		/// with the mouse now at (25, 22) moves to (55, 52).
		/// </summary>
		void MoveControl(Point aCursorLocation) {
			this.Control.Location = new Point(ControlBeforeLocation.X - (CursorBeforeLocation.X - aCursorLocation.X), ControlBeforeLocation.Y - (CursorBeforeLocation.Y - aCursorLocation.Y));
			ControlBeforeLocation = this.Control.Location;
			this.Control.Refresh();
		}
		#endregion メソッド（Private）
		
		#region イベント（Private）
		void AttachedControl_MouseMove(object sender, MouseEventArgs e) {
			this.Control = (Control)sender;

			Point currentCursorLocation = new Point(e.X, e.Y);
			LocationKind locationKind = GetLocationKind(currentCursorLocation);
			
			// While dragging, the cursor shape is left as set at the start, even if the pointer
			// crosses into another zone.
			if (!this.IsDraggingForMove && !this.IsDraggingForResizing) {
				SetupCursor(locationKind);
			}

			if (this.IsDraggingForResizing) {
				ResizeControl(currentCursorLocation);
			} else if (this.IsDraggingForMove) {
				MoveControl(currentCursorLocation);
			}
		}

		void AttachedControl_MouseDown(object sender, MouseEventArgs e) {
			this.Control = (Control)sender;

			this.CursorBeforeLocation = new Point(e.X, e.Y);
			this.ControlBeforeSize = this.Control.Size;
			this.ControlBeforeLocation = this.Control.Location;

			// This zone is kept until MouseUp and decides whether MouseMove moves or resizes.
			this.DraggingKind = GetLocationKind(new Point(e.X, e.Y));

			Rectangle clientRectInScreen;
			Point point;

			switch (this.DraggingKind) {
				case LocationKind.Inner:
					// 親のコントロールがあれば、マウスの動きを親の中に限定する。
					if (this.Control.Parent != null) {
						// Shifts the parent's display area by the grab offset and shrinks it by
						// the control size, so the cursor can only reach points where the control
						// stays inside the parent. For example, with a parent area of 400 x 300 at
						// screen (100, 100), a control of 80 x 60 and a grab at (10, 5), the clip
						// becomes (110, 105) with size 322 x 242.
						clientRectInScreen = this.Control.Parent.RectangleToScreen(this.Control.Parent.DisplayRectangle);
						point = this.Control.PointToClient(Control.MousePosition);
						clientRectInScreen.Location = new Point(clientRectInScreen.Location.X + point.X, clientRectInScreen.Location.Y + point.Y);
						clientRectInScreen.Size = new Size(clientRectInScreen.Size.Width - this.Control.Size.Width + 2, clientRectInScreen.Size.Height - this.Control.Size.Height + 2);

						System.Diagnostics.Debug.WriteLine(point.ToString());
						Cursor.Clip = clientRectInScreen;
					}

					this.IsDraggingForMove = true;
					break;
				// Every non-inner zone, Outer included, starts a resize. Only the real border
				// zones clip the cursor, and only to the parent's display area.
				default:
					this.IsDraggingForResizing = true;

					if (this.DraggingKind != LocationKind.Outer && this.Control.Parent != null) {
						// 親の表示領域をスクリーン上に変換する。
						clientRectInScreen = this.Control.Parent.RectangleToScreen(this.Control.Parent.DisplayRectangle);
						// マウスの動きを親の中に限定する。
						Cursor.Clip = clientRectInScreen;
					}
					break;
			}
		}

		/// <summary>
		/// Setting an empty clip frees the cursor on every screen. Clearing both
		/// flags lets MouseMove update the cursor shape again.
		/// </summary>
		void AttachedControl_MouseUp(object sender, MouseEventArgs e) {
			Cursor.Clip = Rectangle.Empty;
			this.IsDraggingForResizing = false;
			this.IsDraggingForMove = false;
		}

		/// <summary>
		/// Update makes the control paint any areas still marked invalid right away.
		/// </summary>
		void AttachedControl_Paint(object sender, PaintEventArgs e) {
			if (sender != null) {
				Control control = (Control)sender;
				control.Update();
			}
		}
		#endregion イベント（Private）
	}
}

/*
 * Coordinates parameter entry while a geometry is drawn. SetDrawingParamMode routes entry to
 * keyboard text boxes, to the mouse, or to a modal message dialog. Each mouse point passed to
 * SetParamValue is converted into method-specific values (angle, length, width and height, or
 * offsets) in the shared m_parameter and pushed back to the active input. DrawingParameter
 * rebuilds its result through GetInputParam only when m_isParamChanged is set. Inputed listeners
 * can reject a value, which unlocks the text boxes or keeps the dialog open. Most methods log
 * exceptions to the application output instead of throwing.
 */
using System; 
using System.Windows.Forms; 
using SuperMap.Data; 
 
namespace SuperMap.Desktop 
{ 
    /// <summary> 
    /// 输入参数状态参数 
    /// </summary> 
    internal class InputedEventArgs : EventArgs 
    { 
        private bool m_isAccepted; 
 
        /// <summary>
        /// Defaults to accepted, so input counts as accepted when no handler changes the flag.
        /// </summary>
        public InputedEventArgs() 
            : base() 
        { 
            this.m_isAccepted = true; 
        } 
 
        /// <summary>
        /// An Inputed handler sets this to false to reject the entered value.
        /// </summary>
        internal bool IsAccepted 
        { 
            get 
            { 
                return m_isAccepted; 
            } 
            set 
            { 
                this.m_isAccepted = value; 
            } 
        } 
    } 
    /// <summary> 
    /// 绘制几何图形参数输入管理器，用于绘制时管理控件参数和鼠标参数的输入，以及控制最终绘制的参数的状态。 
    /// </summary> 
    internal class ParameterInputManager 
    { 
        /// <summary>
        /// Raised when keyboard entry completes and when the message dialog closes with OK;
        /// handlers can veto through IsAccepted.
        /// </summary>
        public event EventHandler<InputedEventArgs> Inputed;
        /// <summary>
        /// Raised only when the message dialog closes without OK.
        /// </summary>
        public event EventHandler<EventArgs> CancelInputed;
        public event EventHandler<EventArgs> ParameterChanged;
        private Control m_containControl;         
        /// <summary>
        /// The last point passed to the 2D SetParamValue; GetInputParam uses it to choose the
        /// direction of a width/height rectangle.
        /// </summary>
        private Point2D m_currentPoint2D; 
        private ParameterInputMethod m_currentInputMethod; 
        private ParameterInputMode m_currentParamInputMode; 
        /// <summary>
        /// Working values shared by both SetParamValue overloads and form_FormClosing, and read by
        /// GetInputParam.
        /// </summary>
        private GeometryDrawingParameter m_parameter; 
        /// <summary>
        /// Dirty flag. DrawingParameter recomputes only while it is true and then clears it.
        /// </summary>
        private bool m_isParamChanged; 
 
        private KeyboardInputManager m_keyboardInput; 
        private IGeometryDrawingManager m_drawingManager; 
        private MouseInputManager m_mouseInput; 
 
        /// <summary>
        /// Only keyboard events are forwarded here. No input method is chosen yet, so
        /// m_currentInputMethod stays null until SetDrawingParamMode is called.
        /// </summary>
        public ParameterInputManager(Control containControl, IGeometryDrawingManager drawingManager) 
        { 
            this.m_containControl = containControl; 
            this.m_drawingManager = drawingManager; 

            this.m_keyboardInput = new KeyboardInputManager(containControl, this.m_drawingManager); 
            this.m_mouseInput = new MouseInputManager(containControl, this.m_drawingManager); 
            this.m_keyboardInput.Inputed += new EventHandler<EventArgs>(m_keyboardInput_Inputed); 
            this.m_keyboardInput.ParameterChanged += new EventHandler<EventArgs>(m_keyboardInput_ParameterChanged); 
 
            this.m_parameter = new GeometryDrawingParameter(); 
            // Starting dirty makes the first DrawingParameter read call GetInputParam. With
            // keyboard input disabled and no method set, that call throws, logs the exception and
            // returns a default parameter.
            this.m_isParamChanged = true; 
        } 
 
        /// <summary> 
        /// 当控件发生了 Inputed 事件时，管理器抛出 Inputed 事件。 
        /// </summary> 
        /// <param name="sender">触发事件的对象。</param> 
        /// <param name="e">包含事件数据。</param> 
        private void m_keyboardInput_Inputed(object sender, EventArgs e) 
        { 
            // A rejected value unlocks the text boxes so the user can correct it.
            bool isAccepted = this.SendInputedEvent();
            if (!isAccepted && this.m_keyboardInput.IsEnable)
            {
                this.m_keyboardInput.UnlockTextBoxs();
            } 
        } 
 
        /// <summary> 
        /// 当控件发生了 ParameterChanged 事件时，管理器抛出 ParameterChanged 事件。 
        /// </summary> 
        /// <param name="sender">触发事件的对象。</param> 
        /// <param name="e">包含事件数据。</param> 
        private void m_keyboardInput_ParameterChanged(object sender, EventArgs e) 
        { 
            // The flag is set before the event is raised so that handlers reading DrawingParameter
            // get freshly parsed values.
            this.m_isParamChanged = true; 
            this.SendParameterChangedEvent();
        } 
 
        /// <summary> 
        /// 移除输入控件。 
        /// </summary> 
        internal void RemoveInput() 
        { 
            // Clearing the method makes later 2D SetParamValue calls record only the point and the
            // dirty flag.
            this.m_keyboardInput.DisableKeyboardInput(); 
            this.m_mouseInput.DisEnableMouseInput();
            this.m_currentParamInputMode = ParameterInputMode.None; 
            this.m_currentInputMethod = null; 
        } 
 
        /// <summary> 
        /// 获取当前控件是否已经被锁定。 
        /// </summary> 
        internal bool HasLocked 
        { 
            // Always false while keyboard input is disabled.
            get 
            { 
                bool hasLocked = false; 
                if (this.m_keyboardInput.IsEnable) 
                { 
                    hasLocked = this.m_keyboardInput.HasLockedTextBox(); 
                } 
                return hasLocked; 
            } 
        } 
 
        /// <summary> 
        /// 获取当前字符解析值。 
        /// </summary> 
        internal GeometryDrawingParameter DrawingParameter 
        { 
            get 
            { 
                // Lazy recompute: repeated reads with no intervening change return the same
                // object.
                if (this.m_isParamChanged) 
                { 
                    this.m_parameter = this.GetInputParam(); 
                    this.m_isParamChanged = false; 
                } 
                return this.m_parameter; 
            } 
        } 
 
        /// <summary> 
        /// 当控件可用（正在输入）时，设置控件的焦点。 
        /// </summary> 
        /// <param name="isBack">是否拉回控件。</param> 
        internal void SetTextBoxFocus(bool isBack) 
        { 
            if (this.m_keyboardInput.IsEnable) 
            { 
                this.m_keyboardInput.SetTextBoxFocus(isBack); 
            } 
        } 
 
        /// <summary> 
        /// 设置几何图形绘制参数的输入方法和输入类型。 
        /// </summary> 
        /// <param name="inputMethod">指定的输入方法。</param> 
        /// <param name="inputMode">指定的输入类型。</param> 
        internal void SetDrawingParamMode(ParameterInputMethod inputMethod, ParameterInputMode inputMode) 
        { 
            // A Message-type method takes precedence over the mode and blocks in ShowDialog until
            // form_FormClosing allows the dialog to close. Otherwise the mode is treated as flags,
            // and the Keyboard bit wins over mouse entry. A null method turns both inputs off.
            try 
            { 
                this.m_currentInputMethod = inputMethod; 
                this.m_currentParamInputMode = inputMode; 
 
                if (inputMethod != null) 
                { 
                    if (inputMethod.ParameterType == DrawingParameterType.Message) 
                    { 
                        this.m_keyboardInput.DisableKeyboardInput(); 
                        _FormGeometryDrawingParamsInput form = new _FormGeometryDrawingParamsInput(); 
                        form.Tips = inputMethod.Tips; 
                        form.FormClosing += new FormClosingEventHandler(form_FormClosing); 
                        form.ShowDialog(); 
                    } 
                    else if ((inputMode & ParameterInputMode.Keyboard) == ParameterInputMode.Keyboard) 
                    { 
                        // Keyboard and mouse entry are exclusive, so mouse input is switched off
                        // before the text boxes are enabled.
                        this.m_mouseInput.DisEnableMouseInput(); 
                        this.m_keyboardInput.EnableKeyboardInput(inputMethod); 
                    } 
                    else 
                    { 
                        this.m_keyboardInput.DisableKeyboardInput(); 
                        this.m_mouseInput.EnableMouseInput(inputMethod); 
                    } 
                } 
                else 
                { 
                    this.m_keyboardInput.DisableKeyboardInput(); 
                    this.m_mouseInput.DisEnableMouseInput(); 
                } 
            } 
            catch (Exception ex) 
            { 
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); 
            } 
        } 
 
        /// <summary> 
        /// 消息框的关闭。
        /// </summary> 
        /// <param name="sender">事件的触发者。</param> 
        /// <param name="e">包含事件数据。</param> 
        private void form_FormClosing(object sender, FormClosingEventArgs e) 
        { 
            // On OK the result is stored and Inputed is raised. If a handler rejects it, the close
            // is cancelled and an error is shown, so the dialog stays open for another try.
            _FormGeometryDrawingParamsInput parameterForm = sender as _FormGeometryDrawingParamsInput; 
            if (parameterForm.DialogResult == System.Windows.Forms.DialogResult.OK) 
            { 
                this.m_parameter.DoubleValue = parameterForm.ResultValue; 
                bool isAccepted = this.SendInputedEvent(); 
                if (!isAccepted) 
                { 
                    e.Cancel = true; 
                    parameterForm.SetErrorText(SuperMap.Desktop.Properties.CoreResources.String_StringDrawing_ParamInvalid); 
                    return; 
                } 
            } 
            else 
            { 
                // Any close other than OK, including the window's close button, counts as a
                // cancel.
                this.SendCancelInputedEvent(); 
            } 
        } 
 
        /// <summary> 
        /// 获取解析后的几何参数。 
        /// </summary> 
        /// <returns></returns> 
        private GeometryDrawingParameter GetInputParam() 
        { 
            // With keyboard input enabled, the keyboard manager parses the text boxes. Otherwise a
            // fresh parameter is filled from m_parameter for the current type. If validation fails
            // or the base point is Empty, only the default parameter comes back.
            GeometryDrawingParameter param = new GeometryDrawingParameter(); 
            try 
            { 
                if (this.m_keyboardInput.IsEnable) 
                { 
                    param = this.m_keyboardInput.GetInputParam(); 
                } 
                else 
                { 
                    if (this.m_currentInputMethod.ParameterType == DrawingParameterType.MapPoint)
                    { 
                        param.X = this.m_parameter.X; 
                        param.Y = this.m_parameter.Y; 
                        param.Point2D = new Point2D(this.m_parameter.X, this.m_parameter.Y); 
                        param.Point3D = new Point3D(this.m_parameter.X, this.m_parameter.Y, this.m_parameter.Z); 
                    }
                    else if (this.m_currentInputMethod.ParameterType == DrawingParameterType.LineLengthAngle && this.m_currentInputMethod.BasePoint2D != Point2D.Empty)
                    { 
                        // LineLengthAngle needs a positive length and an angle in the range 0 to
                        // 360 inclusive. LineLength below has no check, and LineAngle requires 0 <
                        // angle < 360, so there an angle of 0 is refused.
                        if (this.m_parameter.Length > 0 && this.m_parameter.Angle >= 0 && this.m_parameter.Angle <= 360)
                        { 
                            param.Length = this.m_parameter.Length; 
                            param.Angle = this.m_parameter.Angle; 
                            param.Point2D = DrawingToolkit.GetPoint2D(this.m_currentInputMethod.BasePoint2D, param.Length, param.Angle); 
                            param.Point3D = new Point3D(param.Point2D.X, param.Point2D.Y, 0); 
                        } 
                    } 
                    else if (this.m_currentInputMethod.ParameterType == DrawingParameterType.LineLength && this.m_currentInputMethod.BasePoint2D != Point2D.Empty)
                    { 
                        param.Angle = this.m_parameter.Angle; 
                        param.Length = this.m_parameter.Length; 
                        param.Point2D = DrawingToolkit.GetPoint2D(this.m_currentInputMethod.BasePoint2D, param.Length, param.Angle); 
                        param.Point3D = new Point3D(param.Point2D.X, param.Point2D.Y, 0); 
                    }
                    else if (this.m_currentInputMethod.ParameterType == DrawingParameterType.LineAngle  && this.m_currentInputMethod.BasePoint2D != Point2D.Empty)
                    { 
                        if (this.m_parameter.Angle > 0 && this.m_parameter.Angle < 360)
                        { 
                            param.Length = this.m_parameter.Length; 
                            param.Angle = this.m_parameter.Angle; 
                            param.Point2D = DrawingToolkit.GetPoint2D(this.m_currentInputMethod.BasePoint2D, param.Length, param.Angle); 
                            param.Point3D = new Point3D(param.Point2D.X, param.Point2D.Y, 0); 
                        } 
                    } 
                    else if (this.m_currentInputMethod.ParameterType == DrawingParameterType.RectWidthHeight && this.m_currentInputMethod.BasePoint2D != Point2D.Empty)
                    { 
                        double newX = 0; 
                        double newY = 0; 
                        double baseX = this.m_currentInputMethod.BasePoint2D.X; 
                        double baseY = this.m_currentInputMethod.BasePoint2D.Y; 
                        if (this.m_parameter.Height > 0 && this.m_parameter.Width > 0)
                        { 
                            // The current point's side of the base chooses the sign. With base
                            // (10,10), current (5,20), width 3 and height 4, the corner is (7,14).
                            if (this.m_currentPoint2D.X > baseX)
                            { 
                                newX = baseX + this.m_parameter.Width; 
                            } 
                            else 
                            { 
                                newX = baseX - this.m_parameter.Width; 
                            } 
                            if (this.m_currentPoint2D.Y > baseY)
                            { 
                                newY = baseY + this.m_parameter.Height; 
                            } 
                            else 
                            { 
                                newY = baseY - this.m_parameter.Height; 
                            } 
                            param.Height = this.m_parameter.Height; 
                            param.Width = this.m_parameter.Width; 
                            param.Point2D = new Point2D(newX, newY); 
                            param.Point3D = new Point3D(param.Point2D.X, param.Point2D.Y, 0); 
                        } 
                    } 
                    else if (this.m_currentInputMethod.ParameterType == DrawingParameterType.RectOffSet && this.m_currentInputMethod.BasePoint2D != Point2D.Empty)
                    { 
                        double newX = 0; 
                        double newY = 0; 
                        double baseX = this.m_currentInputMethod.BasePoint2D.X; 
                        double baseY = this.m_currentInputMethod.BasePoint2D.Y; 
                        // The corner is the base plus the signed offsets, so base (10,10) with
                        // offsets (2,-3) gives (12,7).
                        newX = baseX + this.m_parameter.OffsetX; 
                        newY = baseY + this.m_parameter.OffsetY; 
                        param.OffsetY = this.m_parameter.OffsetY; 
                        param.OffsetX = this.m_parameter.OffsetX; 
 
                        param.Point2D = new Point2D(newX, newY); 
                        param.Point3D = new Point3D(param.Point2D.X, param.Point2D.Y, 0); 
                    }
                    else if (this.m_currentInputMethod.ParameterType == DrawingParameterType.Message) 
                    { 
                        param.DoubleValue = this.m_parameter.DoubleValue; 
                    } 
                } 
            } 
            catch (Exception ex) 
            { 
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); 
            } 
 
            return param; 
        } 
 
        /// <summary> 
        /// 触发 Inputed 事件。 
        /// </summary> 
        private bool SendInputedEvent() 
        { 
            // Returns true when there are no subscribers or a handler throws; otherwise it returns
            // IsAccepted as left after every handler has run.
            bool acceptd = true; 
            try 
            { 
                if (this.Inputed != null) 
                { 
                    InputedEventArgs inputEvent = new InputedEventArgs(); 
                    this.Inputed(this, inputEvent); 
                    acceptd = inputEvent.IsAccepted; 
                } 
            } 
            catch (Exception ex) 
            { 
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); 
            } 
 
            return acceptd; 
        } 
 
        /// <summary> 
        /// 触发 CancelInputed 事件。 
        /// </summary> 
        private void SendCancelInputedEvent() 
        { 
            try 
            { 
                if (this.CancelInputed != null) 
                { 
                    this.CancelInputed(this, new EventArgs()); 
                } 
            } 
            catch (Exception ex) 
            { 
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); 
            } 
        } 
 
        /// <summary> 
        /// 触发 ParameterChanged 事件。 
        /// </summary> 
        private void SendParameterChangedEvent() 
        { 
            try 
            { 
                if (this.ParameterChanged != null) 
                { 
                    this.ParameterChanged(this, new EventArgs()); 
                } 
            } 
            catch (Exception ex) 
            { 
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); 
            } 
        } 
 
        /// <summary> 
        /// 绘制时设置输入参数的值为当前绘制点的值。 
        /// </summary> 
        /// <param name="currentPoint2D">当前绘制点。</param> 
        internal void SetParamValue(Point2D currentPoint2D) 
        { 
            // Converts a map point into the values of the current input method. The dirty flag and
            // the current point are updated even when no method is set.
            try 
            { 
                this.m_isParamChanged = true; 
                this.m_currentPoint2D = currentPoint2D; 
 
                if (this.m_currentInputMethod != null) 
                { 
                    if (this.m_currentInputMethod.ParameterType == DrawingParameterType.MapPoint)
                    { 
                        this.m_parameter.X = currentPoint2D.X; 
                        this.m_parameter.Y = currentPoint2D.Y; 
                        this.m_parameter.Point2D = new Point2D(this.m_parameter.X, this.m_parameter.Y); 
                        this.m_parameter.Point3D = new Point3D(this.m_parameter.X, this.m_parameter.Y, 0); 
 
                        // An angle from the base point is recorded only when a base point exists.
                        if (this.m_currentInputMethod.BasePoint2D != Point2D.Empty) 
                        { 
                            this.m_parameter.Angle = DrawingToolkit.GetAngle(this.m_currentInputMethod.BasePoint2D, currentPoint2D); 
                        } 
                    } 
                    else 
                    { 
 
                        if (this.m_currentInputMethod.ParameterType == DrawingParameterType.LineLengthAngle) 
                        { 
                            this.m_parameter.Angle = DrawingToolkit.GetAngle(this.m_currentInputMethod.BasePoint2D, currentPoint2D); 
                            // Holding Shift passes the angle through GetRegularAngle, and the
                            // point is then rebuilt from the base along that angle, so it may
                            // differ from the mouse position.
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                this.m_parameter.Angle = DrawingToolkit.GetRegularAngle(this.m_parameter.Angle);
                            }

                            this.m_parameter.Length = DrawingToolkit.GetLength(this.m_currentInputMethod.BasePoint2D, currentPoint2D); 
                            this.m_parameter.Point2D = DrawingToolkit.GetPoint2D(this.m_currentInputMethod.BasePoint2D, this.m_parameter.Length, this.m_parameter.Angle); 
 
                            this.m_parameter.Point3D = new Point3D(this.m_parameter.Point2D.X, this.m_parameter.Point2D.Y, 0); 
                        } 
                        else if (this.m_currentInputMethod.ParameterType == DrawingParameterType.LineLength) 
                        { 
                            // A BaseAngle outside 0 to 360 means the direction is free and taken
                            // from the mouse. Otherwise the direction is fixed and length is
                            // measured along that angle.
                            if (this.m_currentInputMethod.BaseAngle < 0 || this.m_currentInputMethod.BaseAngle > 360)
                            { 
                                this.m_parameter.Angle = DrawingToolkit.GetAngle(this.m_currentInputMethod.BasePoint2D, currentPoint2D); 
 
                                this.m_parameter.Length = DrawingToolkit.GetLength(this.m_currentInputMethod.BasePoint2D, currentPoint2D); 
                                this.m_parameter.Point2D = DrawingToolkit.GetPoint2D(this.m_currentInputMethod.BasePoint2D, this.m_parameter.Length, this.m_parameter.Angle); 
                                this.m_parameter.Point3D = new Point3D(this.m_parameter.Point2D.X, this.m_parameter.Point2D.Y, 0); 
                            } 
                            else 
                            { 
                                this.m_parameter.Angle = this.m_currentInputMethod.BaseAngle; 
 
                                this.m_parameter.Length = DrawingToolkit.GetLength(this.m_currentInputMethod.BasePoint2D, currentPoint2D, this.m_parameter.Angle); 
                                this.m_parameter.Point2D = DrawingToolkit.GetPoint2D(this.m_currentInputMethod.BasePoint2D, this.m_parameter.Length, this.m_parameter.Angle); 
                                this.m_parameter.Point3D = new Point3D(this.m_parameter.Point2D.X, this.m_parameter.Point2D.Y, 0); 
                            } 
                        } 
                        else if (this.m_currentInputMethod.ParameterType == DrawingParameterType.LineAngle) 
                        { 
                            double length = 0; 
                            double angle = this.m_currentInputMethod.BaseAngle; 
                            double currentAngle = 0; 
                            //角度合法化
                            if (angle > 360 || angle < 0)
                            { 
                                angle = 0; 
                            } 
                            //获得当前角度
                            currentAngle = DrawingToolkit.GetAngle(this.m_currentInputMethod.BasePoint2D, currentPoint2D); 
                            //计算鼠标输入的新角度与前一段的夹角
                            length = currentAngle - angle; 
                            if (length < 0)
                            { 
                                length += 360; 
                            } 
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                length = DrawingToolkit.GetRegularAngle(length);
                            }

                            this.m_parameter.Angle = length; 
                            this.m_parameter.Length = DrawingToolkit.GetLength(this.m_currentInputMethod.BasePoint2D, currentPoint2D); 
                            // The point is placed along the unsnapped currentAngle, so the Shift
                            // snap changes only the reported angle.
                            this.m_parameter.Point2D = DrawingToolkit.GetPoint2D(this.m_currentInputMethod.BasePoint2D, this.m_parameter.Length, currentAngle); 
 
                            this.m_parameter.Point3D = new Point3D(this.m_parameter.Point2D.X, this.m_parameter.Point2D.Y, 0); 
                        } 
                        else if (this.m_currentInputMethod.ParameterType == DrawingParameterType.RectWidthHeight) 
                        { 
                            double baseX = this.m_currentInputMethod.BasePoint2D.X; 
                            double baseY = this.m_currentInputMethod.BasePoint2D.Y; 
                            double width = Math.Abs(currentPoint2D.X - baseX); 
                            double height = Math.Abs(currentPoint2D.Y - baseY); 
                            this.m_parameter.Width = width; 
                            this.m_parameter.Height = height; 
 
                            // With Shift held, height is made equal to width, so the values
                            // describe a square; the point itself stays the raw mouse point.
                            if (Control.ModifierKeys == Keys.Shift)
                            { 
                                this.m_parameter.Height = this.m_parameter.Width; 
                            } 
 
                            this.m_parameter.Point2D = currentPoint2D; 
                            this.m_parameter.Point3D = new Point3D(this.m_parameter.Point2D.X, this.m_parameter.Point2D.Y, 0); 
                        } 
                        else if (this.m_currentInputMethod.ParameterType == DrawingParameterType.RectOffSet) 
                        { 
                            double baseX = this.m_currentInputMethod.BasePoint2D.X; 
                            double baseY = this.m_currentInputMethod.BasePoint2D.Y; 
                            double offsetX = currentPoint2D.X - baseX; 
                            double offsetY = currentPoint2D.Y - baseY; 
 
                            this.m_parameter.OffsetX = offsetX; 
                            this.m_parameter.OffsetY = offsetY; 
 
                            // With Shift held, OffsetY takes OffsetX's magnitude and keeps its own
                            // sign, or copies OffsetX when it is zero. Offsets (4,-2) become
                            // (4,-4) and (-4,2) become (-4,4).
                            if (Control.ModifierKeys == Keys.Shift)
                            { 
                                if (this.m_parameter.OffsetY == 0)
                                {
                                    this.m_parameter.OffsetY = this.m_parameter.OffsetX;
                                }
                                else
                                {
                                    this.m_parameter.OffsetY = Math.Abs(this.m_parameter.OffsetX) * (int)(this.m_parameter.OffsetY / Math.Abs(this.m_parameter.OffsetY));
                                }
                            } 
 
                            this.m_parameter.Point2D = currentPoint2D; 
                            this.m_parameter.Point3D = new Point3D(this.m_parameter.Point2D.X, this.m_parameter.Point2D.Y, 0); 
                        } 
                        
                    } 
                    // Values are echoed to whichever input is active, so the text boxes or mouse
                    // hints follow the cursor.
                    if (this.m_keyboardInput.IsEnable) 
                    { 
                        this.m_keyboardInput.SetControlValue(this.m_parameter); 
                    } 
                    else 
                    { 
                        this.m_mouseInput.SetInputValue(this.m_parameter); 
                    } 
                } 
            } 
            catch (Exception ex) 
            { 
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); 
            } 
        } 
 
        /// <summary>
        /// Only MapPoint updates X, Y and Z, and only the keyboard controls are refreshed. Unlike
        /// the 2D overload, this one has no null check and no handler, so an input method must
        /// already be set.
        /// </summary>
        internal void SetParamValue(Point3D currentPoint3D) 
        { 
            this.m_isParamChanged = true; 
            if (this.m_currentInputMethod.ParameterType == DrawingParameterType.MapPoint)
            { 
                this.m_parameter.X = currentPoint3D.X; 
                this.m_parameter.Y = currentPoint3D.Y; 
                this.m_parameter.Z = currentPoint3D.Z; 
                this.m_parameter.Point3D = new Point3D(this.m_parameter.X, this.m_parameter.Y, this.m_parameter.Z); 
            } 
 
            if (this.m_keyboardInput.IsEnable) 
            { 
                this.m_keyboardInput.SetControlValue(this.m_parameter); 
            } 
        } 
    } 
} 

namespace RensaTor
{
    public partial class rensaTor : System.Windows.Forms.Form
    {
        private void InitializeHistoryAndAlarms()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series16 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series17 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series18 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.historyPage.Controls.Add(this.label38);
            this.historyPage.Controls.Add(this.historyLatestEventTimeLabel);
            this.historyPage.Controls.Add(this.historyLatestEventDateLabel);
            this.historyPage.Controls.Add(this.historyEarliestEventTimeLabel);
            this.historyPage.Controls.Add(this.historyEarliestEventDateLabel);
            this.historyPage.Controls.Add(this.historyEndTimeLabel);
            this.historyPage.Controls.Add(this.historyBeginTimeLabel);
            this.historyPage.Controls.Add(this.historyPointPanel);
            this.historyPage.Controls.Add(this.historyPlotButton);
            this.historyPage.Controls.Add(this.historyEndDateTimePicker);
            this.historyPage.Controls.Add(this.historyBeginDateTimePicker);
            this.historyPage.Controls.Add(this.historyUnitsLabel);
            this.historyPage.Controls.Add(this.historyLocalTimeLabel);
            this.historyPage.Controls.Add(this.historyChart);
            this.historyPage.Font = new System.Drawing.Font("Centaur", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.historyPage.Location = new System.Drawing.Point(4, 24);
            this.historyPage.Name = "historyPage";
            this.historyPage.Size = new System.Drawing.Size(875, 475);
            this.historyPage.TabIndex = 5;
            this.historyPage.Text = "History";
            this.historyPage.Enter += new System.EventHandler(this.historyPage_Enter);
            // 
            // label38
            // 
            this.label38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(26, 10);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(193, 19);
            this.label38.TabIndex = 28;
            this.label38.Text = "Left click and drag to zoom";
            this.label38.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // historyLatestEventTimeLabel
            // 
            this.historyLatestEventTimeLabel.AutoSize = true;
            this.historyLatestEventTimeLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.historyLatestEventTimeLabel.Location = new System.Drawing.Point(763, 417);
            this.historyLatestEventTimeLabel.Name = "historyLatestEventTimeLabel";
            this.historyLatestEventTimeLabel.Size = new System.Drawing.Size(42, 19);
            this.historyLatestEventTimeLabel.TabIndex = 27;
            this.historyLatestEventTimeLabel.Text = "Time";
            this.historyLatestEventTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // historyLatestEventDateLabel
            // 
            this.historyLatestEventDateLabel.AutoSize = true;
            this.historyLatestEventDateLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.historyLatestEventDateLabel.Location = new System.Drawing.Point(640, 393);
            this.historyLatestEventDateLabel.Name = "historyLatestEventDateLabel";
            this.historyLatestEventDateLabel.Size = new System.Drawing.Size(169, 19);
            this.historyLatestEventDateLabel.TabIndex = 26;
            this.historyLatestEventDateLabel.Text = "historyLatestEventDate";
            this.historyLatestEventDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // historyEarliestEventTimeLabel
            // 
            this.historyEarliestEventTimeLabel.AutoSize = true;
            this.historyEarliestEventTimeLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.historyEarliestEventTimeLabel.Location = new System.Drawing.Point(3, 415);
            this.historyEarliestEventTimeLabel.Name = "historyEarliestEventTimeLabel";
            this.historyEarliestEventTimeLabel.Size = new System.Drawing.Size(215, 19);
            this.historyEarliestEventTimeLabel.TabIndex = 25;
            this.historyEarliestEventTimeLabel.Text = "historyEarliestEventTimeLabel";
            this.historyEarliestEventTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // historyEarliestEventDateLabel
            // 
            this.historyEarliestEventDateLabel.AutoSize = true;
            this.historyEarliestEventDateLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.historyEarliestEventDateLabel.Location = new System.Drawing.Point(3, 393);
            this.historyEarliestEventDateLabel.Name = "historyEarliestEventDateLabel";
            this.historyEarliestEventDateLabel.Size = new System.Drawing.Size(178, 19);
            this.historyEarliestEventDateLabel.TabIndex = 24;
            this.historyEarliestEventDateLabel.Text = "historyEarliestEventDate";
            this.historyEarliestEventDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // historyEndTimeLabel
            // 
            this.historyEndTimeLabel.AutoSize = true;
            this.historyEndTimeLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.historyEndTimeLabel.ForeColor = System.Drawing.Color.Black;
            this.historyEndTimeLabel.Location = new System.Drawing.Point(583, 421);
            this.historyEndTimeLabel.Name = "historyEndTimeLabel";
            this.historyEndTimeLabel.Size = new System.Drawing.Size(72, 19);
            this.historyEndTimeLabel.TabIndex = 23;
            this.historyEndTimeLabel.Text = "End Time";
            // 
            // historyBeginTimeLabel
            // 
            this.historyBeginTimeLabel.AutoSize = true;
            this.historyBeginTimeLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.historyBeginTimeLabel.ForeColor = System.Drawing.Color.Black;
            this.historyBeginTimeLabel.Location = new System.Drawing.Point(175, 421);
            this.historyBeginTimeLabel.Name = "historyBeginTimeLabel";
            this.historyBeginTimeLabel.Size = new System.Drawing.Size(84, 19);
            this.historyBeginTimeLabel.TabIndex = 22;
            this.historyBeginTimeLabel.Text = "Begin Time";
            // 
            // historyPointPanel
            // 
            this.historyPointPanel.BackColor = System.Drawing.Color.Transparent;
            this.historyPointPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.historyPointPanel.Controls.Add(this.historyAlarmLabel);
            this.historyPointPanel.Controls.Add(this.historyTimeLabel);
            this.historyPointPanel.Controls.Add(this.historyDoseLabel);
            this.historyPointPanel.ForeColor = System.Drawing.Color.Black;
            this.historyPointPanel.Location = new System.Drawing.Point(231, 393);
            this.historyPointPanel.Name = "historyPointPanel";
            this.historyPointPanel.Size = new System.Drawing.Size(386, 24);
            this.historyPointPanel.TabIndex = 21;
            // 
            // historyAlarmLabel
            // 
            this.historyAlarmLabel.AutoSize = true;
            this.historyAlarmLabel.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.historyAlarmLabel.ForeColor = System.Drawing.Color.Crimson;
            this.historyAlarmLabel.Location = new System.Drawing.Point(3, 3);
            this.historyAlarmLabel.Name = "historyAlarmLabel";
            this.historyAlarmLabel.Size = new System.Drawing.Size(20, 18);
            this.historyAlarmLabel.TabIndex = 24;
            this.historyAlarmLabel.Text = "    ";
            // 
            // historyTimeLabel
            // 
            this.historyTimeLabel.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.historyTimeLabel.ForeColor = System.Drawing.Color.Crimson;
            this.historyTimeLabel.Location = new System.Drawing.Point(235, 3);
            this.historyTimeLabel.Name = "historyTimeLabel";
            this.historyTimeLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.historyTimeLabel.Size = new System.Drawing.Size(145, 16);
            this.historyTimeLabel.TabIndex = 1;
            this.historyTimeLabel.Text = "    ";
            this.historyTimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // historyDoseLabel
            // 
            this.historyDoseLabel.AutoSize = true;
            this.historyDoseLabel.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.historyDoseLabel.ForeColor = System.Drawing.Color.Crimson;
            this.historyDoseLabel.Location = new System.Drawing.Point(113, 3);
            this.historyDoseLabel.Name = "historyDoseLabel";
            this.historyDoseLabel.Size = new System.Drawing.Size(20, 18);
            this.historyDoseLabel.TabIndex = 0;
            this.historyDoseLabel.Text = "    ";
            // 
            // historyPlotButton
            // 
            this.historyPlotButton.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.historyPlotButton.ForeColor = System.Drawing.Color.Black;
            this.historyPlotButton.Location = new System.Drawing.Point(387, 446);
            this.historyPlotButton.Name = "historyPlotButton";
            this.historyPlotButton.Size = new System.Drawing.Size(75, 23);
            this.historyPlotButton.TabIndex = 20;
            this.historyPlotButton.Text = "Plot";
            this.historyPlotButton.UseVisualStyleBackColor = true;
            this.historyPlotButton.Click += historyGetButton_Click;
            // 
            // historyEndDateTimePicker
            // 
            this.historyEndDateTimePicker.CustomFormat = "M/dd/yyyy   HH:mm:ss";
            this.historyEndDateTimePicker.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.historyEndDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.historyEndDateTimePicker.Location = new System.Drawing.Point(474, 444);
            this.historyEndDateTimePicker.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.historyEndDateTimePicker.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.historyEndDateTimePicker.Name = "historyEndDateTimePicker";
            this.historyEndDateTimePicker.Size = new System.Drawing.Size(200, 25);
            this.historyEndDateTimePicker.TabIndex = 19;
            this.historyEndDateTimePicker.TabStop = false;
            this.historyEndDateTimePicker.ValueChanged += new System.EventHandler(this.historyEndDateTimePicker_ValueChanged);
            // 
            // historyBeginDateTimePicker
            // 
            this.historyBeginDateTimePicker.CalendarTitleBackColor = System.Drawing.Color.Gray;
            this.historyBeginDateTimePicker.CustomFormat = "M/dd/yyyy   HH:mm:ss";
            this.historyBeginDateTimePicker.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.historyBeginDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.historyBeginDateTimePicker.Location = new System.Drawing.Point(175, 444);
            this.historyBeginDateTimePicker.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.historyBeginDateTimePicker.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.historyBeginDateTimePicker.Name = "historyBeginDateTimePicker";
            this.historyBeginDateTimePicker.Size = new System.Drawing.Size(200, 25);
            this.historyBeginDateTimePicker.TabIndex = 18;
            this.historyBeginDateTimePicker.TabStop = false;
            this.historyBeginDateTimePicker.ValueChanged += new System.EventHandler(this.historyBeginDateTimePicker_ValueChanged);
            // 
            // historyUnitsLabel
            // 
            this.historyUnitsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.historyUnitsLabel.AutoSize = true;
            this.historyUnitsLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.historyUnitsLabel.ForeColor = System.Drawing.Color.Black;
            this.historyUnitsLabel.Location = new System.Drawing.Point(398, 10);
            this.historyUnitsLabel.Name = "historyUnitsLabel";
            this.historyUnitsLabel.Size = new System.Drawing.Size(83, 19);
            this.historyUnitsLabel.TabIndex = 17;
            this.historyUnitsLabel.Text = "counts/sec";
            this.historyUnitsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.historyUnitsLabel.Click += new System.EventHandler(this.historyUnitsLabel_Click);
            // 
            // historyLocalTimeLabel
            // 
            this.historyLocalTimeLabel.AutoSize = true;
            this.historyLocalTimeLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.historyLocalTimeLabel.ForeColor = System.Drawing.Color.Black;
            this.historyLocalTimeLabel.Location = new System.Drawing.Point(383, 417);
            this.historyLocalTimeLabel.Name = "historyLocalTimeLabel";
            this.historyLocalTimeLabel.Size = new System.Drawing.Size(81, 19);
            this.historyLocalTimeLabel.TabIndex = 16;
            this.historyLocalTimeLabel.Text = "Local Time";
            this.historyLocalTimeLabel.Visible = false;
            // 
            // historyChart
            // 
            this.historyChart.BackColor = System.Drawing.Color.Transparent;
            this.historyChart.BackSecondaryColor = System.Drawing.Color.Transparent;
            this.historyChart.BorderlineColor = System.Drawing.Color.Transparent;
            chartArea2.AxisX.LabelStyle.Enabled = false;
            chartArea2.AxisX.LabelStyle.Interval = 0D;
            chartArea2.AxisX.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.MajorGrid.Enabled = false;
            chartArea2.AxisX.MajorGrid.Interval = 5D;
            chartArea2.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.AxisX.ScrollBar.Enabled = false;
            chartArea2.AxisY.MajorGrid.Interval = 0D;
            chartArea2.AxisY.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.BackColor = System.Drawing.Color.Black;
            chartArea2.CursorX.IsUserEnabled = true;
            chartArea2.CursorX.IsUserSelectionEnabled = true;
            chartArea2.CursorY.IsUserEnabled = true;
            chartArea2.CursorY.IsUserSelectionEnabled = true;
            chartArea2.Area3DStyle.WallWidth = 0;
            chartArea2.Name = "ChartArea2";
            this.historyChart.ChartAreas.Add(chartArea2);
            legend1.BackColor = System.Drawing.Color.Black;
            legend1.ForeColor = System.Drawing.Color.White;
            legend1.Name = "Legend1";
            this.historyChart.Legends.Add(legend1);
            this.historyChart.Location = new System.Drawing.Point(3, 20);
            this.historyChart.Name = "historyChart";
            this.historyChart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            series1.BorderWidth = 3;
            series1.ChartArea = "ChartArea2";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.DarkTurquoise;
            series1.Legend = "Legend1";
            series1.Name = "detector1";
            series1.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series10.ChartArea = "ChartArea2";
            series10.Enabled = false;
            series10.IsVisibleInLegend = false;
            series10.Legend = "Legend1";
            series10.Name = "alarmSeries";
            series11.ChartArea = "ChartArea2";
            series11.Enabled = false;
            series11.IsVisibleInLegend = false;
            series11.Legend = "Legend1";
            series11.Name = "timestampSeries";
            series12.ChartArea = "ChartArea2";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series12.Color = System.Drawing.Color.Fuchsia;
            series12.Legend = "Legend1";
            series12.Name = "detector2";
            series12.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series13.ChartArea = "ChartArea2";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series13.Color = System.Drawing.Color.Lime;
            series13.Legend = "Legend1";
            series13.Name = "detector3";
            series13.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series14.ChartArea = "ChartArea2";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series14.Color = System.Drawing.Color.Red;
            series14.Legend = "Legend1";
            series14.Name = "detector4";
            series14.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series15.ChartArea = "ChartArea2";
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series15.Color = System.Drawing.Color.Yellow;
            series15.Legend = "Legend1";
            series15.Name = "detector5";
            series15.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series16.ChartArea = "ChartArea2";
            series16.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series16.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            series16.Legend = "Legend1";
            series16.Name = "detector6";
            series16.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series17.ChartArea = "ChartArea2";
            series17.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series17.Enabled = false;
            series17.IsVisibleInLegend = false;
            series17.Legend = "Legend1";
            series17.Name = "alarmValueSeriesnRem";
            series17.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series18.ChartArea = "ChartArea2";
            series18.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series18.IsVisibleInLegend = false;
            series18.Legend = "Legend1";
            series18.Name = "alarmValueSeriesCps";
            series18.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.historyChart.Series.Add(series1);
            this.historyChart.Series.Add(series10);
            this.historyChart.Series.Add(series11);
            this.historyChart.Series.Add(series12);
            this.historyChart.Series.Add(series13);
            this.historyChart.Series.Add(series14);
            this.historyChart.Series.Add(series15);
            this.historyChart.Series.Add(series16);
            this.historyChart.Series.Add(series17);
            this.historyChart.Series.Add(series18);
            this.historyChart.Size = new System.Drawing.Size(868, 386);
            this.historyChart.TabIndex = 11;
            this.historyChart.Text = "Device History";
            title1.BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.BackwardDiagonal;
            title1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            title1.Name = "Title1";
            title1.Text = "Last 50 Readings";
            title1.Visible = false;
            this.historyChart.Titles.Add(title1);
            this.historyChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.historyChart_MouseDown);
            this.historyChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.historyChart_MouseMove);
            this.historyChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.historyChart_MouseUp);
            // 
            // settingsPage
            // 
            this.settingsPage.BackColor = System.Drawing.Color.Gray;
            this.settingsPage.Controls.Add(this.deviceConfigurationTabControl);
            this.settingsPage.Location = new System.Drawing.Point(4, 24);
            this.settingsPage.Name = "settingsPage";
            this.settingsPage.Size = new System.Drawing.Size(875, 475);
            this.settingsPage.TabIndex = 2;
            this.settingsPage.Text = "Device Settings";
            // 
            // deviceConfigurationTabControl
            // 
            this.deviceConfigurationTabControl.Controls.Add(this.alertsConfigTabPage);
            this.deviceConfigurationTabControl.Controls.Add(this.communicationsConfigTabPage);
            this.deviceConfigurationTabControl.Controls.Add(this.firmwareUpdateConfigTabPage);
            this.deviceConfigurationTabControl.Controls.Add(this.proxyTabPage);
            this.deviceConfigurationTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceConfigurationTabControl.Location = new System.Drawing.Point(0, 0);
            this.deviceConfigurationTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.deviceConfigurationTabControl.Name = "deviceConfigurationTabControl";
            this.deviceConfigurationTabControl.SelectedIndex = 0;
            this.deviceConfigurationTabControl.Size = new System.Drawing.Size(875, 475);
            this.deviceConfigurationTabControl.TabIndex = 0;
            this.deviceConfigurationTabControl.TabStop = false;
            this.deviceConfigurationTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.deviceConfigurationTabControl_Selecting);
            this.deviceConfigurationTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.deviceConfigurationTabControl_Selected);
            this.deviceConfigurationTabControl.VisibleChanged += new System.EventHandler(this.deviceConfigurationTabControl_VisibleChanged);
            // 
            // alertsConfigTabPage
            // 
            this.alertsConfigTabPage.BackColor = System.Drawing.Color.Silver;
            this.alertsConfigTabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.alertsConfigTabPage.Controls.Add(this.alertsSubmitButton);
            this.alertsConfigTabPage.Controls.Add(this.radiationAlarmsPropertiesConfigGroupBox);
            this.alertsConfigTabPage.Controls.Add(this.displayAlertsConfigGroupBox);
            this.alertsConfigTabPage.ForeColor = System.Drawing.Color.Black;
            this.alertsConfigTabPage.Location = new System.Drawing.Point(4, 24);
            this.alertsConfigTabPage.Name = "alertsConfigTabPage";
            this.alertsConfigTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.alertsConfigTabPage.Size = new System.Drawing.Size(867, 447);
            this.alertsConfigTabPage.TabIndex = 0;
            this.alertsConfigTabPage.Text = "Configuration";
            this.alertsConfigTabPage.Leave += new System.EventHandler(this.alertsConfigTabPage_Leave);
            // 
            // alertsSubmitButton
            // 
            this.alertsSubmitButton.Location = new System.Drawing.Point(784, 418);
            this.alertsSubmitButton.Name = "alertsSubmitButton";
            this.alertsSubmitButton.Size = new System.Drawing.Size(75, 23);
            this.alertsSubmitButton.TabIndex = 6;
            this.alertsSubmitButton.Text = "Submit";
            this.alertsSubmitButton.UseVisualStyleBackColor = true;
            this.alertsSubmitButton.Click += new System.EventHandler(this.alertsSubmitButton_Click);
            // 
            // radiationAlarmsPropertiesConfigGroupBox
            // 
            this.radiationAlarmsPropertiesConfigGroupBox.BackColor = System.Drawing.Color.LightGray;
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayGridLabel);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.sensorFailureLabel);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relaySelectAllCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort4Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort3Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort2Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort1Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort4FailureCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort4VeryHighCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort4HighCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort4MedCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort4LowCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort3FailureCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort3VeryHighCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort3HighCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort3MedCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort3LowCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort2FailureCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort2VeryHighCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort2HighCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort2MedCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort2LowCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort1FailureCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort1VeryHighCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort1HighCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort1MedCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.relayPort1LowCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.totalDoseAlarmCheckbox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.total4Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.total3Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.total2Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.total1Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.total4TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.total3TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.total2TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.total1TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.miniAlarm9Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.miniAlarm8Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.miniAlarm7Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.miniAlarm6Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.miniAlarm5Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.miniAlarm4Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.miniAlarm3Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.miniAlarm2Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.miniAlarm1Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm9TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm8TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm7TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm6TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm5TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.raseDisplayAlarmLevelTopScreenCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alertEmailTextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alertEmailEnableCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.deviceRelayNaLabel);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.deviceBackGroundFilterDelayComboBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.label9);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.deviceRelayFailedCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.deviceTriggerRelayLabel);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.deviceAlarmLevelLabel);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.deviceRelayHighCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.deviceRelayMediumCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.deviceRelayLowCheckBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.mRemHrDeviceRadioButton);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.uSvHrDeviceRadioButton);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm4TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm3TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm2TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm1TextBox);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm4Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm3Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm2Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Controls.Add(this.alarm1Label);
            this.radiationAlarmsPropertiesConfigGroupBox.Location = new System.Drawing.Point(7, 210);
            this.radiationAlarmsPropertiesConfigGroupBox.Name = "radiationAlarmsPropertiesConfigGroupBox";
            this.radiationAlarmsPropertiesConfigGroupBox.Size = new System.Drawing.Size(771, 231);
            this.radiationAlarmsPropertiesConfigGroupBox.TabIndex = 1;
            this.radiationAlarmsPropertiesConfigGroupBox.TabStop = false;
            this.radiationAlarmsPropertiesConfigGroupBox.Text = "Radiation";
            // 
            // relayGridLabel
            // 
            this.relayGridLabel.AutoSize = true;
            this.relayGridLabel.Location = new System.Drawing.Point(200, 19);
            this.relayGridLabel.Name = "relayGridLabel";
            this.relayGridLabel.Size = new System.Drawing.Size(206, 17);
            this.relayGridLabel.TabIndex = 114;
            this.relayGridLabel.Text = "Relay Switch Configuration Section";
            // 
            // sensorFailureLabel
            // 
            this.sensorFailureLabel.AutoSize = true;
            this.sensorFailureLabel.Location = new System.Drawing.Point(11, 177);
            this.sensorFailureLabel.Name = "sensorFailureLabel";
            this.sensorFailureLabel.Size = new System.Drawing.Size(88, 17);
            this.sensorFailureLabel.TabIndex = 113;
            this.sensorFailureLabel.Text = "Sensor Failure";
            // 
            // relaySelectAllCheckBox
            // 
            this.relaySelectAllCheckBox.AutoSize = true;
            this.relaySelectAllCheckBox.Location = new System.Drawing.Point(371, 45);
            this.relaySelectAllCheckBox.Name = "relaySelectAllCheckBox";
            this.relaySelectAllCheckBox.Size = new System.Drawing.Size(79, 21);
            this.relaySelectAllCheckBox.TabIndex = 112;
            this.relaySelectAllCheckBox.Text = "Select All";
            this.relaySelectAllCheckBox.UseVisualStyleBackColor = true;
            this.relaySelectAllCheckBox.CheckedChanged += new System.EventHandler(this.relaySelectAllCheckBox_CheckedChanged);
            // 
            // relayPort4Label
            // 
            this.relayPort4Label.AutoSize = true;
            this.relayPort4Label.Location = new System.Drawing.Point(326, 45);
            this.relayPort4Label.Name = "relayPort4Label";
            this.relayPort4Label.Size = new System.Drawing.Size(39, 17);
            this.relayPort4Label.TabIndex = 111;
            this.relayPort4Label.Text = "port4";
            // 
            // relayPort3Label
            // 
            this.relayPort3Label.AutoSize = true;
            this.relayPort3Label.Location = new System.Drawing.Point(284, 45);
            this.relayPort3Label.Name = "relayPort3Label";
            this.relayPort3Label.Size = new System.Drawing.Size(39, 17);
            this.relayPort3Label.TabIndex = 110;
            this.relayPort3Label.Text = "port3";
            // 
            // relayPort2Label
            // 
            this.relayPort2Label.AutoSize = true;
            this.relayPort2Label.Location = new System.Drawing.Point(242, 45);
            this.relayPort2Label.Name = "relayPort2Label";
            this.relayPort2Label.Size = new System.Drawing.Size(39, 17);
            this.relayPort2Label.TabIndex = 109;
            this.relayPort2Label.Text = "port2";
            // 
            // relayPort1Label
            // 
            this.relayPort1Label.AutoSize = true;
            this.relayPort1Label.Location = new System.Drawing.Point(200, 45);
            this.relayPort1Label.Name = "relayPort1Label";
            this.relayPort1Label.Size = new System.Drawing.Size(39, 17);
            this.relayPort1Label.TabIndex = 108;
            this.relayPort1Label.Text = "port1";
            // 
            // relayPort4FailureCheckBox
            // 
            this.relayPort4FailureCheckBox.AutoSize = true;
            this.relayPort4FailureCheckBox.Location = new System.Drawing.Point(338, 178);
            this.relayPort4FailureCheckBox.Name = "relayPort4FailureCheckBox";
            this.relayPort4FailureCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort4FailureCheckBox.TabIndex = 107;
            this.relayPort4FailureCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort4VeryHighCheckBox
            // 
            this.relayPort4VeryHighCheckBox.AutoSize = true;
            this.relayPort4VeryHighCheckBox.Location = new System.Drawing.Point(338, 152);
            this.relayPort4VeryHighCheckBox.Name = "relayPort4VeryHighCheckBox";
            this.relayPort4VeryHighCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort4VeryHighCheckBox.TabIndex = 106;
            this.relayPort4VeryHighCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort4HighCheckBox
            // 
            this.relayPort4HighCheckBox.AutoSize = true;
            this.relayPort4HighCheckBox.Location = new System.Drawing.Point(338, 126);
            this.relayPort4HighCheckBox.Name = "relayPort4HighCheckBox";
            this.relayPort4HighCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort4HighCheckBox.TabIndex = 105;
            this.relayPort4HighCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort4MedCheckBox
            // 
            this.relayPort4MedCheckBox.AutoSize = true;
            this.relayPort4MedCheckBox.Location = new System.Drawing.Point(338, 100);
            this.relayPort4MedCheckBox.Name = "relayPort4MedCheckBox";
            this.relayPort4MedCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort4MedCheckBox.TabIndex = 104;
            this.relayPort4MedCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort4LowCheckBox
            // 
            this.relayPort4LowCheckBox.AutoSize = true;
            this.relayPort4LowCheckBox.Location = new System.Drawing.Point(338, 74);
            this.relayPort4LowCheckBox.Name = "relayPort4LowCheckBox";
            this.relayPort4LowCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort4LowCheckBox.TabIndex = 103;
            this.relayPort4LowCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort3FailureCheckBox
            // 
            this.relayPort3FailureCheckBox.AutoSize = true;
            this.relayPort3FailureCheckBox.Location = new System.Drawing.Point(297, 178);
            this.relayPort3FailureCheckBox.Name = "relayPort3FailureCheckBox";
            this.relayPort3FailureCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort3FailureCheckBox.TabIndex = 102;
            this.relayPort3FailureCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort3VeryHighCheckBox
            // 
            this.relayPort3VeryHighCheckBox.AutoSize = true;
            this.relayPort3VeryHighCheckBox.Location = new System.Drawing.Point(297, 152);
            this.relayPort3VeryHighCheckBox.Name = "relayPort3VeryHighCheckBox";
            this.relayPort3VeryHighCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort3VeryHighCheckBox.TabIndex = 101;
            this.relayPort3VeryHighCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort3HighCheckBox
            // 
            this.relayPort3HighCheckBox.AutoSize = true;
            this.relayPort3HighCheckBox.Location = new System.Drawing.Point(297, 126);
            this.relayPort3HighCheckBox.Name = "relayPort3HighCheckBox";
            this.relayPort3HighCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort3HighCheckBox.TabIndex = 100;
            this.relayPort3HighCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort3MedCheckBox
            // 
            this.relayPort3MedCheckBox.AutoSize = true;
            this.relayPort3MedCheckBox.Location = new System.Drawing.Point(297, 100);
            this.relayPort3MedCheckBox.Name = "relayPort3MedCheckBox";
            this.relayPort3MedCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort3MedCheckBox.TabIndex = 99;
            this.relayPort3MedCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort3LowCheckBox
            // 
            this.relayPort3LowCheckBox.AutoSize = true;
            this.relayPort3LowCheckBox.Location = new System.Drawing.Point(297, 74);
            this.relayPort3LowCheckBox.Name = "relayPort3LowCheckBox";
            this.relayPort3LowCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort3LowCheckBox.TabIndex = 98;
            this.relayPort3LowCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort2FailureCheckBox
            // 
            this.relayPort2FailureCheckBox.AutoSize = true;
            this.relayPort2FailureCheckBox.Location = new System.Drawing.Point(257, 178);
            this.relayPort2FailureCheckBox.Name = "relayPort2FailureCheckBox";
            this.relayPort2FailureCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort2FailureCheckBox.TabIndex = 97;
            this.relayPort2FailureCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort2VeryHighCheckBox
            // 
            this.relayPort2VeryHighCheckBox.AutoSize = true;
            this.relayPort2VeryHighCheckBox.Location = new System.Drawing.Point(257, 152);
            this.relayPort2VeryHighCheckBox.Name = "relayPort2VeryHighCheckBox";
            this.relayPort2VeryHighCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort2VeryHighCheckBox.TabIndex = 96;
            this.relayPort2VeryHighCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort2HighCheckBox
            // 
            this.relayPort2HighCheckBox.AutoSize = true;
            this.relayPort2HighCheckBox.Location = new System.Drawing.Point(257, 126);
            this.relayPort2HighCheckBox.Name = "relayPort2HighCheckBox";
            this.relayPort2HighCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort2HighCheckBox.TabIndex = 95;
            this.relayPort2HighCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort2MedCheckBox
            // 
            this.relayPort2MedCheckBox.AutoSize = true;
            this.relayPort2MedCheckBox.Location = new System.Drawing.Point(257, 100);
            this.relayPort2MedCheckBox.Name = "relayPort2MedCheckBox";
            this.relayPort2MedCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort2MedCheckBox.TabIndex = 94;
            this.relayPort2MedCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort2LowCheckBox
            // 
            this.relayPort2LowCheckBox.AutoSize = true;
            this.relayPort2LowCheckBox.Location = new System.Drawing.Point(257, 74);
            this.relayPort2LowCheckBox.Name = "relayPort2LowCheckBox";
            this.relayPort2LowCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort2LowCheckBox.TabIndex = 93;
            this.relayPort2LowCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort1FailureCheckBox
            // 
            this.relayPort1FailureCheckBox.AutoSize = true;
            this.relayPort1FailureCheckBox.Location = new System.Drawing.Point(213, 178);
            this.relayPort1FailureCheckBox.Name = "relayPort1FailureCheckBox";
            this.relayPort1FailureCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort1FailureCheckBox.TabIndex = 92;
            this.relayPort1FailureCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort1VeryHighCheckBox
            // 
            this.relayPort1VeryHighCheckBox.AutoSize = true;
            this.relayPort1VeryHighCheckBox.Location = new System.Drawing.Point(213, 152);
            this.relayPort1VeryHighCheckBox.Name = "relayPort1VeryHighCheckBox";
            this.relayPort1VeryHighCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort1VeryHighCheckBox.TabIndex = 91;
            this.relayPort1VeryHighCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort1HighCheckBox
            // 
            this.relayPort1HighCheckBox.AutoSize = true;
            this.relayPort1HighCheckBox.Location = new System.Drawing.Point(213, 126);
            this.relayPort1HighCheckBox.Name = "relayPort1HighCheckBox";
            this.relayPort1HighCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort1HighCheckBox.TabIndex = 90;
            this.relayPort1HighCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort1MedCheckBox
            // 
            this.relayPort1MedCheckBox.AutoSize = true;
            this.relayPort1MedCheckBox.Location = new System.Drawing.Point(213, 100);
            this.relayPort1MedCheckBox.Name = "relayPort1MedCheckBox";
            this.relayPort1MedCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort1MedCheckBox.TabIndex = 89;
            this.relayPort1MedCheckBox.UseVisualStyleBackColor = true;
            // 
            // relayPort1LowCheckBox
            // 
            this.relayPort1LowCheckBox.AutoSize = true;
            this.relayPort1LowCheckBox.Location = new System.Drawing.Point(213, 74);
            this.relayPort1LowCheckBox.Name = "relayPort1LowCheckBox";
            this.relayPort1LowCheckBox.Size = new System.Drawing.Size(15, 14);
            this.relayPort1LowCheckBox.TabIndex = 88;
            this.relayPort1LowCheckBox.UseVisualStyleBackColor = true;
            // 
            // totalDoseAlarmCheckbox
            // 
            this.totalDoseAlarmCheckbox.AutoSize = true;
            this.totalDoseAlarmCheckbox.Location = new System.Drawing.Point(381, 45);
            this.totalDoseAlarmCheckbox.Name = "totalDoseAlarmCheckbox";
            this.totalDoseAlarmCheckbox.Size = new System.Drawing.Size(157, 21);
            this.totalDoseAlarmCheckbox.TabIndex = 17;
            this.totalDoseAlarmCheckbox.TabStop = false;
            this.totalDoseAlarmCheckbox.Text = "Total Dose Alarm Level";
            this.totalDoseAlarmCheckbox.UseVisualStyleBackColor = true;
            this.totalDoseAlarmCheckbox.CheckedChanged += new System.EventHandler(this.totalDoseAlarmCheckBox_CheckedChanged);
            // 
            // total4Label
            // 
            this.total4Label.AutoSize = true;
            this.total4Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.total4Label.Location = new System.Drawing.Point(377, 154);
            this.total4Label.Name = "total4Label";
            this.total4Label.Size = new System.Drawing.Size(37, 14);
            this.total4Label.TabIndex = 87;
            this.total4Label.Text = "100%:";
            this.total4Label.Visible = false;
            // 
            // total3Label
            // 
            this.total3Label.AutoSize = true;
            this.total3Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.total3Label.Location = new System.Drawing.Point(378, 128);
            this.total3Label.Name = "total3Label";
            this.total3Label.Size = new System.Drawing.Size(31, 14);
            this.total3Label.TabIndex = 86;
            this.total3Label.Text = "75%:";
            this.total3Label.Visible = false;
            // 
            // total2Label
            // 
            this.total2Label.AutoSize = true;
            this.total2Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.total2Label.Location = new System.Drawing.Point(377, 102);
            this.total2Label.Name = "total2Label";
            this.total2Label.Size = new System.Drawing.Size(40, 14);
            this.total2Label.TabIndex = 85;
            this.total2Label.Text = "Alarm:";
            this.total2Label.Visible = false;
            // 
            // total1Label
            // 
            this.total1Label.AutoSize = true;
            this.total1Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.total1Label.Location = new System.Drawing.Point(377, 74);
            this.total1Label.Name = "total1Label";
            this.total1Label.Size = new System.Drawing.Size(47, 14);
            this.total1Label.TabIndex = 84;
            this.total1Label.Text = "Caution:";
            this.total1Label.Visible = false;
            // 
            // total4TextBox
            // 
            this.total4TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.total4TextBox.Location = new System.Drawing.Point(433, 150);
            this.total4TextBox.MaxLength = 8;
            this.total4TextBox.Name = "total4TextBox";
            this.total4TextBox.Size = new System.Drawing.Size(77, 24);
            this.total4TextBox.TabIndex = 83;
            this.total4TextBox.Text = ".40";
            this.total4TextBox.Visible = false;
            this.total4TextBox.Leave += new System.EventHandler(this.cumulativeAlarmTextBox_Leave);
            // 
            // total3TextBox
            // 
            this.total3TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.total3TextBox.Location = new System.Drawing.Point(433, 124);
            this.total3TextBox.MaxLength = 8;
            this.total3TextBox.Name = "total3TextBox";
            this.total3TextBox.Size = new System.Drawing.Size(77, 24);
            this.total3TextBox.TabIndex = 82;
            this.total3TextBox.Text = ".35";
            this.total3TextBox.Visible = false;
            this.total3TextBox.Leave += new System.EventHandler(this.cumulativeAlarmTextBox_Leave);
            // 
            // total2TextBox
            // 
            this.total2TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.total2TextBox.Location = new System.Drawing.Point(433, 98);
            this.total2TextBox.MaxLength = 8;
            this.total2TextBox.Name = "total2TextBox";
            this.total2TextBox.Size = new System.Drawing.Size(77, 24);
            this.total2TextBox.TabIndex = 81;
            this.total2TextBox.Text = ".30";
            this.total2TextBox.Visible = false;
            this.total2TextBox.Leave += new System.EventHandler(this.cumulativeAlarmTextBox_Leave);
            // 
            // total1TextBox
            // 
            this.total1TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.total1TextBox.Location = new System.Drawing.Point(433, 72);
            this.total1TextBox.MaxLength = 8;
            this.total1TextBox.Name = "total1TextBox";
            this.total1TextBox.Size = new System.Drawing.Size(77, 24);
            this.total1TextBox.TabIndex = 80;
            this.total1TextBox.Text = ".25";
            this.total1TextBox.Visible = false;
            this.total1TextBox.Leave += new System.EventHandler(this.cumulativeAlarmTextBox_Leave);
            // 
            // miniAlarm9Label
            // 
            this.miniAlarm9Label.AutoSize = true;
            this.miniAlarm9Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miniAlarm9Label.Location = new System.Drawing.Point(193, 150);
            this.miniAlarm9Label.Name = "miniAlarm9Label";
            this.miniAlarm9Label.Size = new System.Drawing.Size(45, 14);
            this.miniAlarm9Label.TabIndex = 75;
            this.miniAlarm9Label.Text = "Level 9:";
            this.miniAlarm9Label.Visible = false;
            // 
            // miniAlarm8Label
            // 
            this.miniAlarm8Label.AutoSize = true;
            this.miniAlarm8Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miniAlarm8Label.Location = new System.Drawing.Point(194, 124);
            this.miniAlarm8Label.Name = "miniAlarm8Label";
            this.miniAlarm8Label.Size = new System.Drawing.Size(45, 14);
            this.miniAlarm8Label.TabIndex = 74;
            this.miniAlarm8Label.Text = "Level 8:";
            this.miniAlarm8Label.Visible = false;
            // 
            // miniAlarm7Label
            // 
            this.miniAlarm7Label.AutoSize = true;
            this.miniAlarm7Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miniAlarm7Label.Location = new System.Drawing.Point(193, 98);
            this.miniAlarm7Label.Name = "miniAlarm7Label";
            this.miniAlarm7Label.Size = new System.Drawing.Size(45, 14);
            this.miniAlarm7Label.TabIndex = 73;
            this.miniAlarm7Label.Text = "Level 7:";
            this.miniAlarm7Label.Visible = false;
            // 
            // miniAlarm6Label
            // 
            this.miniAlarm6Label.AutoSize = true;
            this.miniAlarm6Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miniAlarm6Label.Location = new System.Drawing.Point(193, 72);
            this.miniAlarm6Label.Name = "miniAlarm6Label";
            this.miniAlarm6Label.Size = new System.Drawing.Size(45, 14);
            this.miniAlarm6Label.TabIndex = 72;
            this.miniAlarm6Label.Text = "Level 6:";
            this.miniAlarm6Label.Visible = false;
            // 
            // miniAlarm5Label
            // 
            this.miniAlarm5Label.AutoSize = true;
            this.miniAlarm5Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miniAlarm5Label.Location = new System.Drawing.Point(53, 176);
            this.miniAlarm5Label.Name = "miniAlarm5Label";
            this.miniAlarm5Label.Size = new System.Drawing.Size(45, 14);
            this.miniAlarm5Label.TabIndex = 71;
            this.miniAlarm5Label.Text = "Level 5:";
            this.miniAlarm5Label.Visible = false;
            // 
            // miniAlarm4Label
            // 
            this.miniAlarm4Label.AutoSize = true;
            this.miniAlarm4Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miniAlarm4Label.Location = new System.Drawing.Point(53, 150);
            this.miniAlarm4Label.Name = "miniAlarm4Label";
            this.miniAlarm4Label.Size = new System.Drawing.Size(45, 14);
            this.miniAlarm4Label.TabIndex = 70;
            this.miniAlarm4Label.Text = "Level 4:";
            this.miniAlarm4Label.Visible = false;
            // 
            // miniAlarm3Label
            // 
            this.miniAlarm3Label.AutoSize = true;
            this.miniAlarm3Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miniAlarm3Label.Location = new System.Drawing.Point(53, 124);
            this.miniAlarm3Label.Name = "miniAlarm3Label";
            this.miniAlarm3Label.Size = new System.Drawing.Size(45, 14);
            this.miniAlarm3Label.TabIndex = 69;
            this.miniAlarm3Label.Text = "Level 3:";
            this.miniAlarm3Label.Visible = false;
            // 
            // miniAlarm2Label
            // 
            this.miniAlarm2Label.AutoSize = true;
            this.miniAlarm2Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miniAlarm2Label.Location = new System.Drawing.Point(53, 98);
            this.miniAlarm2Label.Name = "miniAlarm2Label";
            this.miniAlarm2Label.Size = new System.Drawing.Size(45, 14);
            this.miniAlarm2Label.TabIndex = 68;
            this.miniAlarm2Label.Text = "Level 2:";
            this.miniAlarm2Label.Visible = false;
            // 
            // miniAlarm1Label
            // 
            this.miniAlarm1Label.AutoSize = true;
            this.miniAlarm1Label.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miniAlarm1Label.Location = new System.Drawing.Point(53, 72);
            this.miniAlarm1Label.Name = "miniAlarm1Label";
            this.miniAlarm1Label.Size = new System.Drawing.Size(45, 14);
            this.miniAlarm1Label.TabIndex = 67;
            this.miniAlarm1Label.Text = "Level 1:";
            this.miniAlarm1Label.Visible = false;
            // 
            // alarm9TextBox
            // 
            this.alarm9TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.alarm9TextBox.Location = new System.Drawing.Point(249, 146);
            this.alarm9TextBox.MaxLength = 8;
            this.alarm9TextBox.Name = "alarm9TextBox";
            this.alarm9TextBox.Size = new System.Drawing.Size(64, 24);
            this.alarm9TextBox.TabIndex = 66;
            this.alarm9TextBox.Text = ".40";
            this.alarm9TextBox.Visible = false;
            this.alarm9TextBox.Leave += new System.EventHandler(this.alarmTextBox_Leave);
            // 
            // alarm8TextBox
            // 
            this.alarm8TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.alarm8TextBox.Location = new System.Drawing.Point(249, 120);
            this.alarm8TextBox.MaxLength = 8;
            this.alarm8TextBox.Name = "alarm8TextBox";
            this.alarm8TextBox.Size = new System.Drawing.Size(64, 24);
            this.alarm8TextBox.TabIndex = 65;
            this.alarm8TextBox.Text = ".35";
            this.alarm8TextBox.Visible = false;
            this.alarm8TextBox.Leave += new System.EventHandler(this.alarmTextBox_Leave);
            // 
            // alarm7TextBox
            // 
            this.alarm7TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.alarm7TextBox.Location = new System.Drawing.Point(249, 94);
            this.alarm7TextBox.MaxLength = 8;
            this.alarm7TextBox.Name = "alarm7TextBox";
            this.alarm7TextBox.Size = new System.Drawing.Size(64, 24);
            this.alarm7TextBox.TabIndex = 64;
            this.alarm7TextBox.Text = ".30";
            this.alarm7TextBox.Visible = false;
            this.alarm7TextBox.Leave += new System.EventHandler(this.alarmTextBox_Leave);
            // 
            // alarm6TextBox
            // 
            this.alarm6TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.alarm6TextBox.Location = new System.Drawing.Point(249, 68);
            this.alarm6TextBox.MaxLength = 8;
            this.alarm6TextBox.Name = "alarm6TextBox";
            this.alarm6TextBox.Size = new System.Drawing.Size(64, 24);
            this.alarm6TextBox.TabIndex = 63;
            this.alarm6TextBox.Text = ".25";
            this.alarm6TextBox.Visible = false;
            this.alarm6TextBox.Leave += new System.EventHandler(this.alarmTextBox_Leave);
            // 
            // alarm5TextBox
            // 
            this.alarm5TextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.alarm5TextBox.Location = new System.Drawing.Point(113, 172);
            this.alarm5TextBox.MaxLength = 8;
            this.alarm5TextBox.Name = "alarm5TextBox";
            this.alarm5TextBox.Size = new System.Drawing.Size(64, 24);
            this.alarm5TextBox.TabIndex = 62;
            this.alarm5TextBox.Text = ".20";
            this.alarm5TextBox.Leave += new System.EventHandler(this.alarmTextBox_Leave);
            // 
            // raseDisplayAlarmLevelTopScreenCheckBox
            // 
            this.raseDisplayAlarmLevelTopScreenCheckBox.AutoSize = true;
            this.raseDisplayAlarmLevelTopScreenCheckBox.Location = new System.Drawing.Point(194, 19);
            this.raseDisplayAlarmLevelTopScreenCheckBox.Name = "raseDisplayAlarmLevelTopScreenCheckBox";
            this.raseDisplayAlarmLevelTopScreenCheckBox.Size = new System.Drawing.Size(215, 21);
            this.raseDisplayAlarmLevelTopScreenCheckBox.TabIndex = 61;
            this.raseDisplayAlarmLevelTopScreenCheckBox.Text = "Display alarm level on top screen";
            this.raseDisplayAlarmLevelTopScreenCheckBox.UseVisualStyleBackColor = true;
            this.raseDisplayAlarmLevelTopScreenCheckBox.Visible = false;
            this.raseDisplayAlarmLevelTopScreenCheckBox.CheckedChanged += new System.EventHandler(this.raseDisplayAlarmLevelTopScreenCheckBox_CheckedChanged);
            // 
            // alertEmailTextBox
            // 
            this.alertEmailTextBox.Location = new System.Drawing.Point(383, 201);
            this.alertEmailTextBox.Name = "alertEmailTextBox";
            this.alertEmailTextBox.Size = new System.Drawing.Size(371, 24);
            this.alertEmailTextBox.TabIndex = 12;
            // 
            // alertEmailEnableCheckBox
            // 
            this.alertEmailEnableCheckBox.AutoSize = true;
            this.alertEmailEnableCheckBox.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.alertEmailEnableCheckBox.Location = new System.Drawing.Point(382, 180);
            this.alertEmailEnableCheckBox.Name = "alertEmailEnableCheckBox";
            this.alertEmailEnableCheckBox.Size = new System.Drawing.Size(340, 18);
            this.alertEmailEnableCheckBox.TabIndex = 11;
            this.alertEmailEnableCheckBox.TabStop = false;
            this.alertEmailEnableCheckBox.Text = "E-mail(s) for alerts (e.g. user1@gmail.com, user2@gmail.com):";
            this.alertEmailEnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // deviceRelayNaLabel
            // 
            this.deviceRelayNaLabel.AutoSize = true;
            this.deviceRelayNaLabel.Location = new System.Drawing.Point(193, 71);
            this.deviceRelayNaLabel.Name = "deviceRelayNaLabel";
            this.deviceRelayNaLabel.Size = new System.Drawing.Size(30, 17);
            this.deviceRelayNaLabel.TabIndex = 53;
            this.deviceRelayNaLabel.Text = "N/A";
            // 
            // deviceBackGroundFilterDelayComboBox
            // 
            this.deviceBackGroundFilterDelayComboBox.FormattingEnabled = true;
            this.deviceBackGroundFilterDelayComboBox.Items.AddRange(new object[] {
            "None",
            "4 sec",
            "15 sec",
            "60 sec",
            "4 min",
            "8 min",
            "15 min",
            "30 min",
            "60 min"});
            this.deviceBackGroundFilterDelayComboBox.Location = new System.Drawing.Point(137, 202);
            this.deviceBackGroundFilterDelayComboBox.Name = "deviceBackGroundFilterDelayComboBox";
            this.deviceBackGroundFilterDelayComboBox.Size = new System.Drawing.Size(111, 23);
            this.deviceBackGroundFilterDelayComboBox.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(6, 206);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(125, 14);
            this.label9.TabIndex = 51;
            this.label9.Text = "Background Filter Time:";
            // 
            // deviceRelayFailedCheckBox
            // 
            this.deviceRelayFailedCheckBox.AutoSize = true;
            this.deviceRelayFailedCheckBox.Location = new System.Drawing.Point(196, 175);
            this.deviceRelayFailedCheckBox.Name = "deviceRelayFailedCheckBox";
            this.deviceRelayFailedCheckBox.Size = new System.Drawing.Size(107, 21);
            this.deviceRelayFailedCheckBox.TabIndex = 9;
            this.deviceRelayFailedCheckBox.TabStop = false;
            this.deviceRelayFailedCheckBox.Text = "Sensor Failure";
            this.deviceRelayFailedCheckBox.UseVisualStyleBackColor = true;
            // 
            // deviceTriggerRelayLabel
            // 
            this.deviceTriggerRelayLabel.AutoSize = true;
            this.deviceTriggerRelayLabel.Location = new System.Drawing.Point(193, 45);
            this.deviceTriggerRelayLabel.Name = "deviceTriggerRelayLabel";
            this.deviceTriggerRelayLabel.Size = new System.Drawing.Size(206, 17);
            this.deviceTriggerRelayLabel.TabIndex = 45;
            this.deviceTriggerRelayLabel.Text = "Relay Switch Configuration Section";
            // 
            // deviceAlarmLevelLabel
            // 
            this.deviceAlarmLevelLabel.AutoSize = true;
            this.deviceAlarmLevelLabel.Location = new System.Drawing.Point(33, 45);
            this.deviceAlarmLevelLabel.Name = "deviceAlarmLevelLabel";
            this.deviceAlarmLevelLabel.Size = new System.Drawing.Size(75, 17);
            this.deviceAlarmLevelLabel.TabIndex = 47;
            this.deviceAlarmLevelLabel.Text = "Alarm Level";
            // 
            // deviceRelayHighCheckBox
            // 
            this.deviceRelayHighCheckBox.AutoSize = true;
            this.deviceRelayHighCheckBox.Location = new System.Drawing.Point(196, 150);
            this.deviceRelayHighCheckBox.Name = "deviceRelayHighCheckBox";
            this.deviceRelayHighCheckBox.Size = new System.Drawing.Size(15, 14);
            this.deviceRelayHighCheckBox.TabIndex = 8;
            this.deviceRelayHighCheckBox.TabStop = false;
            this.deviceRelayHighCheckBox.UseVisualStyleBackColor = true;
            // 
            // deviceRelayMediumCheckBox
            // 
            this.deviceRelayMediumCheckBox.AutoSize = true;
            this.deviceRelayMediumCheckBox.Location = new System.Drawing.Point(196, 124);
            this.deviceRelayMediumCheckBox.Name = "deviceRelayMediumCheckBox";
            this.deviceRelayMediumCheckBox.Size = new System.Drawing.Size(15, 14);
            this.deviceRelayMediumCheckBox.TabIndex = 6;
            this.deviceRelayMediumCheckBox.TabStop = false;
            this.deviceRelayMediumCheckBox.UseVisualStyleBackColor = true;
            // 
            // deviceRelayLowCheckBox
            // 
            this.deviceRelayLowCheckBox.AutoSize = true;
            this.deviceRelayLowCheckBox.Location = new System.Drawing.Point(196, 98);
            this.deviceRelayLowCheckBox.Name = "deviceRelayLowCheckBox";
            this.deviceRelayLowCheckBox.Size = new System.Drawing.Size(15, 14);
            this.deviceRelayLowCheckBox.TabIndex = 4;
            this.deviceRelayLowCheckBox.TabStop = false;
            this.deviceRelayLowCheckBox.UseVisualStyleBackColor = true;
            // 
            // mRemHrDeviceRadioButton
            // 
            this.mRemHrDeviceRadioButton.AutoSize = true;
            this.mRemHrDeviceRadioButton.Checked = true;
            this.mRemHrDeviceRadioButton.Location = new System.Drawing.Point(81, 19);
            this.mRemHrDeviceRadioButton.Name = "mRemHrDeviceRadioButton";
            this.mRemHrDeviceRadioButton.Size = new System.Drawing.Size(83, 21);
            this.mRemHrDeviceRadioButton.TabIndex = 1;
            this.mRemHrDeviceRadioButton.TabStop = true;
            this.mRemHrDeviceRadioButton.Text = "mRem/Hr";
            this.mRemHrDeviceRadioButton.UseVisualStyleBackColor = true;
            this.mRemHrDeviceRadioButton.CheckedChanged += new System.EventHandler(this.mRemHrDeviceRadioButton_CheckedChanged);
            // 
            // uSvHrDeviceRadioButton
            // 
            this.uSvHrDeviceRadioButton.AutoSize = true;
            this.uSvHrDeviceRadioButton.Location = new System.Drawing.Point(10, 19);
            this.uSvHrDeviceRadioButton.Name = "uSvHrDeviceRadioButton";
        }
    }
}

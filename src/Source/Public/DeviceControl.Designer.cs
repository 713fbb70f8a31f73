namespace controll.Source.Public
{
    partial class DeviceControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelDevCtrl = new System.Windows.Forms.Panel();
            this.pBox_power = new System.Windows.Forms.PictureBox();
            this.pBox_dev_open = new System.Windows.Forms.PictureBox();
            this.panelPrjCtrl = new System.Windows.Forms.Panel();
            this.rBtn_video = new System.Windows.Forms.RadioButton();
            this.rBtn_pc = new System.Windows.Forms.RadioButton();
            this.pBox_prj_open = new System.Windows.Forms.PictureBox();
            this.rBtn_digit = new System.Windows.Forms.RadioButton();
            this.rBtn_laptop = new System.Windows.Forms.RadioButton();
            this.panelAudioCtrl = new System.Windows.Forms.Panel();
            this.pBox_pointAudio = new System.Windows.Forms.PictureBox();
            this.pBox_sesStatus = new System.Windows.Forms.PictureBox();
            this.pBox_pointMic = new System.Windows.Forms.PictureBox();
            this.pBox_mic = new System.Windows.Forms.PictureBox();
            this.lbl_micVol = new System.Windows.Forms.Label();
            this.pBox_audio = new System.Windows.Forms.PictureBox();
            this.lbl_audioVol = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pBox_Pc = new System.Windows.Forms.PictureBox();
            this.pBox_Pc_Open = new System.Windows.Forms.PictureBox();
            this.pcButtonDownTimer = new System.Windows.Forms.Timer(this.components);
            this.panelDevCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_dev_open)).BeginInit();
            this.panelPrjCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_prj_open)).BeginInit();
            this.panelAudioCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_pointAudio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_sesStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_pointMic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_mic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_audio)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Pc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Pc_Open)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDevCtrl
            // 
            this.panelDevCtrl.BackgroundImage = global::controll.Properties.Resources.deviceControl;
            this.panelDevCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelDevCtrl.Controls.Add(this.pBox_power);
            this.panelDevCtrl.Controls.Add(this.pBox_dev_open);
            this.panelDevCtrl.Location = new System.Drawing.Point(3, 14);
            this.panelDevCtrl.Name = "panelDevCtrl";
            this.panelDevCtrl.Size = new System.Drawing.Size(247, 92);
            this.panelDevCtrl.TabIndex = 59;
            // 
            // pBox_power
            // 
            this.pBox_power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(246)))));
            this.pBox_power.BackgroundImage = global::controll.Properties.Resources.powerOff;
            this.pBox_power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBox_power.Location = new System.Drawing.Point(28, 37);
            this.pBox_power.Name = "pBox_power";
            this.pBox_power.Size = new System.Drawing.Size(40, 43);
            this.pBox_power.TabIndex = 49;
            this.pBox_power.TabStop = false;
            // 
            // pBox_dev_open
            // 
            this.pBox_dev_open.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(246)))));
            this.pBox_dev_open.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBox_dev_open.Location = new System.Drawing.Point(114, 46);
            this.pBox_dev_open.Name = "pBox_dev_open";
            this.pBox_dev_open.Size = new System.Drawing.Size(110, 28);
            this.pBox_dev_open.TabIndex = 46;
            this.pBox_dev_open.TabStop = false;
            this.pBox_dev_open.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_dev_open_MouseClick);
            this.pBox_dev_open.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_dev_open_MouseDown);
            this.pBox_dev_open.MouseEnter += new System.EventHandler(this.pBox_dev_open_MouseEnter);
            this.pBox_dev_open.MouseLeave += new System.EventHandler(this.pBox_dev_open_MouseLeave);
            // 
            // panelPrjCtrl
            // 
            this.panelPrjCtrl.BackgroundImage = global::controll.Properties.Resources.prjControl;
            this.panelPrjCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelPrjCtrl.Controls.Add(this.rBtn_video);
            this.panelPrjCtrl.Controls.Add(this.rBtn_pc);
            this.panelPrjCtrl.Controls.Add(this.pBox_prj_open);
            this.panelPrjCtrl.Controls.Add(this.rBtn_digit);
            this.panelPrjCtrl.Controls.Add(this.rBtn_laptop);
            this.panelPrjCtrl.Location = new System.Drawing.Point(3, 210);
            this.panelPrjCtrl.Name = "panelPrjCtrl";
            this.panelPrjCtrl.Size = new System.Drawing.Size(247, 127);
            this.panelPrjCtrl.TabIndex = 60;
            // 
            // rBtn_video
            // 
            this.rBtn_video.AutoSize = true;
            this.rBtn_video.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(246)))));
            this.rBtn_video.Enabled = false;
            this.rBtn_video.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtn_video.Location = new System.Drawing.Point(102, 60);
            this.rBtn_video.Name = "rBtn_video";
            this.rBtn_video.Size = new System.Drawing.Size(47, 16);
            this.rBtn_video.TabIndex = 10;
            this.rBtn_video.TabStop = true;
            this.rBtn_video.Text = "视频";
            this.rBtn_video.UseVisualStyleBackColor = false;
            this.rBtn_video.CheckedChanged += new System.EventHandler(this.rBtn_video_CheckedChanged);
            // 
            // rBtn_pc
            // 
            this.rBtn_pc.AutoSize = true;
            this.rBtn_pc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(246)))));
            this.rBtn_pc.Enabled = false;
            this.rBtn_pc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtn_pc.Location = new System.Drawing.Point(17, 36);
            this.rBtn_pc.Name = "rBtn_pc";
            this.rBtn_pc.Size = new System.Drawing.Size(59, 16);
            this.rBtn_pc.TabIndex = 7;
            this.rBtn_pc.TabStop = true;
            this.rBtn_pc.Text = "计算机";
            this.rBtn_pc.UseVisualStyleBackColor = false;
            this.rBtn_pc.CheckedChanged += new System.EventHandler(this.rBtn_pc_CheckedChanged);
            // 
            // pBox_prj_open
            // 
            this.pBox_prj_open.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(246)))));
            this.pBox_prj_open.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBox_prj_open.Location = new System.Drawing.Point(113, 90);
            this.pBox_prj_open.Name = "pBox_prj_open";
            this.pBox_prj_open.Size = new System.Drawing.Size(110, 28);
            this.pBox_prj_open.TabIndex = 47;
            this.pBox_prj_open.TabStop = false;
            this.pBox_prj_open.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_prj_open_MouseClick);
            this.pBox_prj_open.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_prj_open_MouseDown);
            this.pBox_prj_open.MouseEnter += new System.EventHandler(this.pBox_prj_open_MouseEnter);
            this.pBox_prj_open.MouseLeave += new System.EventHandler(this.pBox_prj_open_MouseLeave);
            // 
            // rBtn_digit
            // 
            this.rBtn_digit.AutoSize = true;
            this.rBtn_digit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(246)))));
            this.rBtn_digit.Enabled = false;
            this.rBtn_digit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtn_digit.Location = new System.Drawing.Point(102, 36);
            this.rBtn_digit.Name = "rBtn_digit";
            this.rBtn_digit.Size = new System.Drawing.Size(71, 16);
            this.rBtn_digit.TabIndex = 8;
            this.rBtn_digit.TabStop = true;
            this.rBtn_digit.Text = "数字展台";
            this.rBtn_digit.UseVisualStyleBackColor = false;
            this.rBtn_digit.CheckedChanged += new System.EventHandler(this.rBtn_digit_CheckedChanged);
            // 
            // rBtn_laptop
            // 
            this.rBtn_laptop.AutoSize = true;
            this.rBtn_laptop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(246)))));
            this.rBtn_laptop.Enabled = false;
            this.rBtn_laptop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtn_laptop.Location = new System.Drawing.Point(17, 60);
            this.rBtn_laptop.Name = "rBtn_laptop";
            this.rBtn_laptop.Size = new System.Drawing.Size(59, 16);
            this.rBtn_laptop.TabIndex = 9;
            this.rBtn_laptop.TabStop = true;
            this.rBtn_laptop.Text = "笔记本";
            this.rBtn_laptop.UseVisualStyleBackColor = false;
            this.rBtn_laptop.CheckedChanged += new System.EventHandler(this.rBtn_laptop_CheckedChanged);
            // 
            // panelAudioCtrl
            // 
            this.panelAudioCtrl.BackgroundImage = global::controll.Properties.Resources.audioControl;
            this.panelAudioCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelAudioCtrl.Controls.Add(this.pBox_pointAudio);
            this.panelAudioCtrl.Controls.Add(this.pBox_sesStatus);
            this.panelAudioCtrl.Controls.Add(this.pBox_pointMic);
            this.panelAudioCtrl.Controls.Add(this.pBox_mic);
            this.panelAudioCtrl.Controls.Add(this.lbl_micVol);
            this.panelAudioCtrl.Controls.Add(this.pBox_audio);
            this.panelAudioCtrl.Controls.Add(this.lbl_audioVol);
            this.panelAudioCtrl.Location = new System.Drawing.Point(3, 341);
            this.panelAudioCtrl.Name = "panelAudioCtrl";
            this.panelAudioCtrl.Size = new System.Drawing.Size(247, 128);
            this.panelAudioCtrl.TabIndex = 61;
            // 
            // pBox_pointAudio
            // 
            this.pBox_pointAudio.BackgroundImage = global::controll.Properties.Resources.point;
            this.pBox_pointAudio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pBox_pointAudio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBox_pointAudio.Location = new System.Drawing.Point(120, 34);
            this.pBox_pointAudio.Name = "pBox_pointAudio";
            this.pBox_pointAudio.Size = new System.Drawing.Size(18, 21);
            this.pBox_pointAudio.TabIndex = 52;
            this.pBox_pointAudio.TabStop = false;
            this.pBox_pointAudio.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_pointAudio_MouseDown);
            this.pBox_pointAudio.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBox_pointAudio_MouseMove);
            this.pBox_pointAudio.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBox_pointAudio_MouseUp);
            // 
            // pBox_sesStatus
            // 
            this.pBox_sesStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(246)))));
            this.pBox_sesStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBox_sesStatus.Location = new System.Drawing.Point(204, 95);
            this.pBox_sesStatus.Name = "pBox_sesStatus";
            this.pBox_sesStatus.Size = new System.Drawing.Size(28, 22);
            this.pBox_sesStatus.TabIndex = 50;
            this.pBox_sesStatus.TabStop = false;
            this.pBox_sesStatus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_sesStatus_MouseClick);
            this.pBox_sesStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_sesStatus_MouseDown);
            this.pBox_sesStatus.MouseEnter += new System.EventHandler(this.pBox_sesStatus_MouseEnter);
            this.pBox_sesStatus.MouseLeave += new System.EventHandler(this.pBox_sesStatus_MouseLeave);
            // 
            // pBox_pointMic
            // 
            this.pBox_pointMic.BackgroundImage = global::controll.Properties.Resources.point;
            this.pBox_pointMic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pBox_pointMic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBox_pointMic.Location = new System.Drawing.Point(120, 69);
            this.pBox_pointMic.Name = "pBox_pointMic";
            this.pBox_pointMic.Size = new System.Drawing.Size(18, 21);
            this.pBox_pointMic.TabIndex = 51;
            this.pBox_pointMic.TabStop = false;
            this.pBox_pointMic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_pointMic_MouseDown);
            this.pBox_pointMic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBox_pointMic_MouseMove);
            this.pBox_pointMic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBox_pointMic_MouseUp);
            // 
            // pBox_mic
            // 
            this.pBox_mic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(246)))));
            this.pBox_mic.BackgroundImage = global::controll.Properties.Resources.imgMic;
            this.pBox_mic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBox_mic.Location = new System.Drawing.Point(29, 67);
            this.pBox_mic.Name = "pBox_mic";
            this.pBox_mic.Size = new System.Drawing.Size(28, 30);
            this.pBox_mic.TabIndex = 53;
            this.pBox_mic.TabStop = false;
            this.pBox_mic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_mic_MouseClick);
            this.pBox_mic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_mic_MouseDown);
            this.pBox_mic.MouseEnter += new System.EventHandler(this.pBox_mic_MouseEnter);
            this.pBox_mic.MouseLeave += new System.EventHandler(this.pBox_mic_MouseLeave);
            // 
            // lbl_micVol
            // 
            this.lbl_micVol.AutoSize = true;
            this.lbl_micVol.BackColor = System.Drawing.Color.Transparent;
            this.lbl_micVol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_micVol.Location = new System.Drawing.Point(210, 75);
            this.lbl_micVol.Name = "lbl_micVol";
            this.lbl_micVol.Size = new System.Drawing.Size(0, 12);
            this.lbl_micVol.TabIndex = 56;
            // 
            // pBox_audio
            // 
            this.pBox_audio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(246)))));
            this.pBox_audio.BackgroundImage = global::controll.Properties.Resources.imgVolume;
            this.pBox_audio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBox_audio.Location = new System.Drawing.Point(29, 30);
            this.pBox_audio.Name = "pBox_audio";
            this.pBox_audio.Size = new System.Drawing.Size(28, 30);
            this.pBox_audio.TabIndex = 54;
            this.pBox_audio.TabStop = false;
            this.pBox_audio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_audio_MouseClick);
            this.pBox_audio.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_audio_MouseDown);
            this.pBox_audio.MouseEnter += new System.EventHandler(this.pBox_audio_MouseEnter);
            this.pBox_audio.MouseLeave += new System.EventHandler(this.pBox_audio_MouseLeave);
            // 
            // lbl_audioVol
            // 
            this.lbl_audioVol.AutoSize = true;
            this.lbl_audioVol.BackColor = System.Drawing.Color.Transparent;
            this.lbl_audioVol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_audioVol.Location = new System.Drawing.Point(210, 39);
            this.lbl_audioVol.Name = "lbl_audioVol";
            this.lbl_audioVol.Size = new System.Drawing.Size(0, 12);
            this.lbl_audioVol.TabIndex = 55;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::controll.Properties.Resources.pcControl;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.pBox_Pc);
            this.panel1.Controls.Add(this.pBox_Pc_Open);
            this.panel1.Location = new System.Drawing.Point(3, 112);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(247, 92);
            this.panel1.TabIndex = 62;
            // 
            // pBox_Pc
            // 
            this.pBox_Pc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(246)))));
            this.pBox_Pc.Image = global::controll.Properties.Resources.pc_power_off;
            this.pBox_Pc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBox_Pc.Location = new System.Drawing.Point(28, 37);
            this.pBox_Pc.Name = "pBox_Pc";
            this.pBox_Pc.Size = new System.Drawing.Size(40, 37);
            this.pBox_Pc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBox_Pc.TabIndex = 49;
            this.pBox_Pc.TabStop = false;
            // 
            // pBox_Pc_Open
            // 
            this.pBox_Pc_Open.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(246)))));
            this.pBox_Pc_Open.Image = global::controll.Properties.Resources.btn_openUnuse;
            this.pBox_Pc_Open.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBox_Pc_Open.Location = new System.Drawing.Point(114, 46);
            this.pBox_Pc_Open.Name = "pBox_Pc_Open";
            this.pBox_Pc_Open.Size = new System.Drawing.Size(110, 28);
            this.pBox_Pc_Open.TabIndex = 46;
            this.pBox_Pc_Open.TabStop = false;
            this.pBox_Pc_Open.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_Pc_Open_MouseDown);
            this.pBox_Pc_Open.MouseEnter += new System.EventHandler(this.pBox_Pc_Open_MouseEnter);
            this.pBox_Pc_Open.MouseLeave += new System.EventHandler(this.pBox_Pc_Open_MouseLeave);
            this.pBox_Pc_Open.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBox_Pc_Open_MouseUp);
            // 
            // pcButtonDownTimer
            // 
            this.pcButtonDownTimer.Tick += new System.EventHandler(this.pcButtonDownTimer_Tick);
            // 
            // DeviceControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelAudioCtrl);
            this.Controls.Add(this.panelPrjCtrl);
            this.Controls.Add(this.panelDevCtrl);
            this.Name = "DeviceControl";
            this.Size = new System.Drawing.Size(257, 474);
            this.Load += new System.EventHandler(this.DeviceControl_Load);
            this.panelDevCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBox_power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_dev_open)).EndInit();
            this.panelPrjCtrl.ResumeLayout(false);
            this.panelPrjCtrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_prj_open)).EndInit();
            this.panelAudioCtrl.ResumeLayout(false);
            this.panelAudioCtrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_pointAudio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_sesStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_pointMic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_mic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_audio)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Pc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Pc_Open)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelDevCtrl;
        private System.Windows.Forms.PictureBox pBox_power;
        private System.Windows.Forms.PictureBox pBox_dev_open;
        private System.Windows.Forms.Panel panelPrjCtrl;
        private System.Windows.Forms.RadioButton rBtn_video;
        private System.Windows.Forms.RadioButton rBtn_pc;
        private System.Windows.Forms.PictureBox pBox_prj_open;
        private System.Windows.Forms.RadioButton rBtn_digit;
        private System.Windows.Forms.RadioButton rBtn_laptop;
        private System.Windows.Forms.Panel panelAudioCtrl;
        private System.Windows.Forms.PictureBox pBox_pointAudio;
        private System.Windows.Forms.PictureBox pBox_sesStatus;
        private System.Windows.Forms.PictureBox pBox_pointMic;
        private System.Windows.Forms.PictureBox pBox_mic;
        private System.Windows.Forms.Label lbl_micVol;
        private System.Windows.Forms.PictureBox pBox_audio;
        private System.Windows.Forms.Label lbl_audioVol;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pBox_Pc;
        private System.Windows.Forms.PictureBox pBox_Pc_Open;
        private System.Windows.Forms.Timer pcButtonDownTimer;
    }
}

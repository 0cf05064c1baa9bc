/*
 * Lays out a wizard page with a prompt and five mode radio buttons inside a docked group box,
 * taking every caption from Strings by number.
 */
using Resources2;
using DockedGroupBoxUi;
using NorreLia.UserInterface;
namespace NorreLia.UserInterface
{
    internal class ColumnDetailing : WizardPage
    {
      public ColumnDetailing()
      {
          InitializeComponent();
      }

      private RadioButton fourthModeRadioButton;
      private RadioButton secondModeRadioButton;
      private RadioButton thirdModeRadioButton;
      private RadioButton firstModeRadioButton;
      private Label promptLabel;
      private RadioButton fifthModeRadioButton;
      private DockedGroupBox modeGroupBox;
      /// <summary>
      /// Always advances to ColumnCalculating, whichever mode is selected.
      /// </summary>
      public override string Next
      {
         get => StartupPages.Get
            <ColumnCalculating>(); 
      }
      /// <summary>
      /// Layout stays suspended while the children are set up, so their sizes and positions apply
      /// together on resume; tab indexes 0 to 4 run top to bottom.
      /// </summary>
      private void InitializeComponent()
      {
         modeGroupBox = new DockedGroupBox();
         fifthModeRadioButton = new RadioButton();
         fourthModeRadioButton = new RadioButton();
         secondModeRadioButton = new RadioButton();
         thirdModeRadioButton = new RadioButton();
         firstModeRadioButton = new RadioButton();
         promptLabel = new Label();
         modeGroupBox.SuspendLayout(); 
         SuspendLayout();
         modeGroupBox.Controls.Add(fifthModeRadioButton);
         modeGroupBox.Controls.Add(fourthModeRadioButton);
         modeGroupBox.Controls.Add(secondModeRadioButton);
         modeGroupBox.Controls.Add(thirdModeRadioButton);
         modeGroupBox.Controls.Add(firstModeRadioButton);
         modeGroupBox.Controls.Add(promptLabel);
         modeGroupBox.Text = Strings.o5WcDVaajB(12912);
         fifthModeRadioButton.AllowNull = true;
         fifthModeRadioButton.AutoSize = true;
         fifthModeRadioButton.Location = new System.Drawing.Point(9, 147); 
         fifthModeRadioButton.Name = Strings.o5WcDVaajB(12948); 
         fifthModeRadioButton.Size = new System.Drawing.Size(58, 17);
         fifthModeRadioButton.TabIndex = 4;
         fifthModeRadioButton.TabStop = true;
         fifthModeRadioButton.Text = Strings.o5WcDVaajB(12996); 
         fifthModeRadioButton.UseVisualStyleBackColor = 
         true;
         fourthModeRadioButton.AllowNull = true;
         fourthModeRadioButton.AutoSize = true;
         fourthModeRadioButton.Location = new System.Drawing.Point(9, 124); 
         fourthModeRadioButton.Name = Strings.o5WcDVaajB(13012); 
         fourthModeRadioButton.Size = new System.Drawing.Size(65, 17);
         fourthModeRadioButton.TabIndex = 3;
         fourthModeRadioButton.TabStop = true;
         fourthModeRadioButton.Text = Strings.o5WcDVaajB(13064); 
         fourthModeRadioButton.UseVisualStyleBackColor = 
         true;
         secondModeRadioButton.AllowNull = true;
         secondModeRadioButton.AutoSize = true;
         secondModeRadioButton.Location = new System.Drawing.Point(9, 72);
         secondModeRadioButton.Name = Strings.o5WcDVaajB(13084);
         secondModeRadioButton.Size = new System.Drawing.Size(89, 17);
         secondModeRadioButton.TabIndex = 1;
         secondModeRadioButton.TabStop = true;
         secondModeRadioButton.Text = Strings.o5WcDVaajB(13144); 
         secondModeRadioButton.UseVisualStyleBackColor = 
         true;
         thirdModeRadioButton.AllowNull = true;
         thirdModeRadioButton.AutoSize = true;
         thirdModeRadioButton.Location = new System.Drawing.Point(9, 98); 
         thirdModeRadioButton.Name = Strings.o5WcDVaajB(13174); 
         thirdModeRadioButton.Size = new System.Drawing.Size(98, 17);
         thirdModeRadioButton.TabIndex = 2;
         thirdModeRadioButton.TabStop = true;
         thirdModeRadioButton.Text = Strings.o5WcDVaajB(13234); 
         thirdModeRadioButton.UseVisualStyleBackColor = 
         true;
         firstModeRadioButton.AllowNull = true;
         firstModeRadioButton.AutoSize = true;
         firstModeRadioButton.Location = new System.Drawing.Point(9, 46); 
         firstModeRadioButton.Name = Strings.o5WcDVaajB(13264);
         firstModeRadioButton.Size = new System.Drawing.Size(74, 17);
         firstModeRadioButton.TabIndex = 0;
         firstModeRadioButton.TabStop = true;
         firstModeRadioButton.Text = Strings.o5WcDVaajB(13320); 
         firstModeRadioButton.UseVisualStyleBackColor = 
         true;
         promptLabel.AutoSize = true;
         promptLabel.Location = new System.Drawing.Point(6, 22);
         promptLabel.Name = Strings.o5WcDVaajB(12220);
         promptLabel.Size = new System.Drawing.Size(176, 13);
         promptLabel.Text = Strings.o5WcDVaajB(13344); 
         Controls.Add(modeGroupBox);
         modeGroupBox.ResumeLayout(false); 
         modeGroupBox.PerformLayout(); 
         ResumeLayout(false); 
      }
    }
}

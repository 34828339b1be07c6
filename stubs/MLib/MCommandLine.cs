// Stand-in for the outside library MLib: MCommandLine (the main window's command line) and
// MCommandTextBox (a text box that takes a typed command or coordinate).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MLib
{
    public class MCommandTextBox : TextBox
    {
        public object InitData1 { get; set; }
        public object InitData2 { get; set; }
    }

    public class MCommandLineEventArgs : EventArgs
    {
        public MCommandLineEventArgs(string line) { Line = line; }
        public string Line { get; private set; }
    }

    // A prompt label, a one-line input box and a read-only answer log. The user types a command
    // (tag or values) and presses Enter: CommandEntered is raised with the typed line. Dialogs that
    // take input themselves add their own label/box to the mirror lists and set MainPromptText /
    // MainUserText, so the prompt and the typed text show in both places.
    public class MCommandLine : UserControl
    {
        readonly Label prompt = new Label();
        readonly MCommandTextBox input = new MCommandTextBox();
        readonly TextBox log = new TextBox();
        Label mainPrompt;
        TextBox mainUser;
        bool mirroring;

        public readonly List<Label> PromptTextmirrorList = new List<Label>();
        public readonly List<TextBox> UserTextmirrorList = new List<TextBox>();

        public event EventHandler<MCommandLineEventArgs> CommandEntered;

        public MCommandLine()
        {
            log.Multiline = true; log.ReadOnly = true; log.ScrollBars = ScrollBars.Vertical;
            log.Dock = DockStyle.Fill;
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 22 };
            prompt.Dock = DockStyle.Left; prompt.AutoSize = true; prompt.TextAlign = ContentAlignment.MiddleLeft;
            input.Dock = DockStyle.Fill;
            bottom.Controls.Add(input);
            bottom.Controls.Add(prompt);
            Controls.Add(log);
            Controls.Add(bottom);
            Height = 80;
            input.TextChanged += UserText_TextChanged;
            input.KeyDown += UserText_KeyDown;
            MainPromptText = prompt;
            MainUserText = input;
        }

        public TextBox InputBox { get { return input; } }

        public Label MainPromptText
        {
            get { return mainPrompt != null && !mainPrompt.IsDisposed ? mainPrompt : prompt; }
            set { mainPrompt = value; if (value != null) value.Text = prompt.Text; }
        }

        // The box the user types into now (a dialog's own box handles its Enter itself); a closed
        // dialog's box falls back to ours.
        public TextBox MainUserText
        {
            get { return mainUser != null && !mainUser.IsDisposed ? mainUser : input; }
            set
            {
                if (mainUser != null && mainUser != input) { mainUser.TextChanged -= UserText_TextChanged; mainUser.Disposed -= MainUser_Disposed; }
                mainUser = value ?? input;
                if (mainUser != input) { mainUser.TextChanged += UserText_TextChanged; mainUser.Disposed += MainUser_Disposed; }
            }
        }

        void MainUser_Disposed(object sender, EventArgs e) { if (sender == mainUser) MainUserText = input; }

        public string PromptText
        {
            get { return prompt.Text; }
            set
            {
                prompt.Text = value ?? "";
                foreach (Label l in PromptTextmirrorList) if (!l.IsDisposed) l.Text = prompt.Text;
                if (mainPrompt != null && !mainPrompt.IsDisposed) mainPrompt.Text = prompt.Text;
            }
        }

        public string UserText
        {
            get { return MainUserText.Text; }
            set { MainUserText.Text = value ?? ""; }
        }

        public string LastCommand { get; private set; }
        public string LastAnswer { get; private set; }

        // Prints an answer line under the commands typed so far.
        public void PrintAnswer(string line)
        {
            LastAnswer = line ?? "";
            AppendLog(LastAnswer);
        }

        void AppendLog(string line)
        {
            if (log.TextLength > 0) log.AppendText(Environment.NewLine);
            log.AppendText(line);
        }

        // Takes a line as if typed and entered.
        public void Execute(string line)
        {
            line = (line ?? "").Trim();
            LastCommand = line;
            if (line.Length > 0) AppendLog(prompt.Text + line);   // echo; not an answer
            EventHandler<MCommandLineEventArgs> h = CommandEntered;
            if (h != null) h(this, new MCommandLineEventArgs(line));
        }

        void UserText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true; e.SuppressKeyPress = true;
            string line = input.Text;
            input.Text = "";
            Execute(line);
        }

        void UserText_TextChanged(object sender, EventArgs e)
        {
            if (mirroring) return;
            mirroring = true;
            try
            {
                string t = ((TextBox)sender).Text;
                if (sender != input) input.Text = t;
                foreach (TextBox b in UserTextmirrorList) if (b != sender && !b.IsDisposed) b.Text = t;
            }
            finally { mirroring = false; }
        }
    }
}

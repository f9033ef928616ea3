/*
 * Collects labelled and plain lines in a queue and renders them as aligned plain text for the
 * Windows clipboard. The AppendLine overloads, AppendLineGroup and Clear only edit the queue and
 * return the builder for chaining. Build recomputes the text on every ToString or copy. Copying
 * retries clipboard failures, and if they persist the error names the window holding the
 * clipboard, which CopyToClipboard shows through the message box manager.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

using System.Windows;

using Meldemex.Ui.Core.MVVM;

namespace Meldemex.Ui.Core.Text
{
    public class ClipboardStringBuilder : IClipboardStringBuilder
    {
        private readonly IMessageBoxManager _messageBoxManager;
        [DllImport("user32.dll")]
        private static extern IntPtr GetOpenClipboardWindow();

        [DllImport("user32.dll")]
        private static extern int GetWindowText(int hwnd, StringBuilder text, int count);

        private readonly StringBuilder sb = new StringBuilder();
        private readonly List<KeyValuePair<string, object>> queue = new List<KeyValuePair<string, object>>();

        public ClipboardStringBuilder(IMessageBoxManager messageBoxManager)
        {
            _messageBoxManager = messageBoxManager;
        }

        public IClipboardStringBuilder AppendLine(string key, object value)
        {
            // Strips one trailing colon because MakeLine adds its own ": "; a null key throws
            // here, so unlabelled lines go through the other overload.
            key = key.EndsWith(":") ? key.Substring(0, key.Length - 1) : key;
            this.queue.Add(new KeyValuePair<string, object>(key, value));
            return this;
        }
        public IClipboardStringBuilder AppendLine(object value)
        {
            // A null key marks a raw line that Build writes verbatim and leaves out of the column
            // widths.
            this.queue.Add(new KeyValuePair<string, object>(null, value));
            return this;
        }

        public IClipboardStringBuilder AppendLineGroup()
        {
            // Sentinel pair that Build turns into a dash separator; its 13-character key and value
            // also count toward the widths.
            this.queue.Add(new KeyValuePair<string, object>("{{LINEGROUP}}", "{{LINEGROUP}}"));
            return this;
        }

        public IClipboardStringBuilder Clear()
        {
            this.queue.Clear();
            return this;
        }
        
        public bool TryCopyToClipboard(out string errorMessage)
        {
            errorMessage = null;
            string txt = Build();
            var tries = 0;
            Exception exception = null;
            // Clipboard calls throw COMException while another process has the clipboard open, so
            // up to five immediate attempts are made.
            while (tries < 5)
            {
                try
                {
                    Clipboard.Clear();
                    Clipboard.SetData(DataFormats.UnicodeText, txt);
                    exception = null;
                }
                catch (COMException e)
                {
                    tries++;
                    exception = e;
                    continue;
                }
                break;
            }
            if (exception == null) return true;
            // Title of the window that currently has the clipboard open, used only in the error
            // text.
            var lockedBy = this.getOpenClipboardWindowText();
            errorMessage = string.Format("Unable to copy to clipboard. Clipboard is locked by {0}", lockedBy);
            return false;
            
        }
        public void CopyToClipboard()
        {
            if(!this.TryCopyToClipboard(out string errorMessage))
            {
                this._messageBoxManager.ShowError(errorMessage);
            }
        }

        public override string ToString()
        {
            return Build();
        }

        private string Build()
        {
            var sb = new StringBuilder();
            var keyLen = 0;
            var valueLen = 0;
            var lines = new List<KeyValuePair<string, string>>();

            foreach (var kv in this.queue)
            {
                // keyLen is the longest non-empty key and valueLen the longest value with a
                // non-null key; e.g. Name/Bob and Id/12345 give 4 and 5, a 12-dash separator, and
                // "Id   : 12345".
                keyLen = string.IsNullOrEmpty(kv.Key) || kv.Key.Length < keyLen ? keyLen : kv.Key.Length;

                var txt = (kv.Value ?? "").ToString();
                valueLen = kv.Key == null || txt.Length < valueLen ? valueLen : txt.Length;
                lines.Add(new KeyValuePair<string, string>(kv.Key, txt));
            }
            var lineGroupSeparator = new string('-', keyLen + valueLen + 3);
            foreach (var line in lines)
            {

                if (line.Key == "{{LINEGROUP}}")
                {
                    sb.AppendLine(lineGroupSeparator);
                    continue;
                }
                if (line.Key == null)
                {
                    sb.AppendLine(line.Value);
                    continue;
                }
                var str = MakeLine(line.Key, line.Value, keyLen+1);
                sb.AppendLine(str);
            }
            return sb.ToString();
        }
        private string MakeLine(string key, object val, int padRight)
        {
            return string.Format("{0}: {1}", key.PadRight(padRight), val);
        }

        private string getOpenClipboardWindowText()
        {
            IntPtr value = GetOpenClipboardWindow();
            var sb = new StringBuilder(501);
            // Capacity 501 leaves room for the terminator of a title capped at 500 characters.
            ClipboardStringBuilder.GetWindowText(value.ToInt32(), sb, 500);
            return sb.ToString();
        }
    }
}

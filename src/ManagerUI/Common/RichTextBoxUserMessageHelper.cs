/*
 * Fills a RichTextBox with rendered HTML, with a red centred error, or with a centred note in the
 * normal text colour. SetHtml renders the HTML in an off-screen WebBrowser and copies it through
 * the clipboard. It then pastes the result as rich text and puts back the earlier clipboard text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ManagerUI.Common
{
  public class RichTextBoxUserMessageHelper
  {
    public static void SetHtml(ref RichTextBox richTextBox, string htmlText)
    {
      richTextBox.Clear();

      // Mono's WebBrowser has no HTML engine here and never loads the document: there the text of
      // the HTML is shown without its markup.
      if (Type.GetType("Mono.Runtime") != null)
      {
        // Closing paragraph tags become line breaks, all other tags are removed and entities are
        // decoded: "<p>a&amp;b</p>" becomes "a&b" followed by a newline.
        richTextBox.Text = System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(htmlText.Replace("</p>", "\n"), "<[^>]*>", ""));
        return;
      }

      WebBrowser browser = new WebBrowser();
      browser.DocumentText = htmlText;
 
      // DocumentText loads asynchronously; pumping messages here blocks until the document has
      // loaded and reads back as the same text.
      while (browser.DocumentText != htmlText)
      {
        Application.DoEvents();
      }       
 
      // The caller's clipboard text is saved first because the copy below overwrites the
      // clipboard.
      string text = Clipboard.GetText();

      browser.Document.ExecCommand("SelectAll", false, null);
      browser.Document.ExecCommand("Copy", false, null);     
      browser.Dispose();

      bool readOnly = richTextBox.ReadOnly;
      // Paste has no effect on a read-only box, so ReadOnly is lifted for the paste and then set
      // back.
      richTextBox.ReadOnly = false;
      richTextBox.Paste();
      richTextBox.ReadOnly = readOnly;
 
      // Only text is put back; when the clipboard held no text it is emptied rather than left
      // holding the copied page.
      if (string.IsNullOrEmpty(text))
      {
        Clipboard.Clear();
      }
      else
      {
        Clipboard.SetText(text);
      }
    }

    public static void SetError(ref RichTextBox richTextBox, string message)
    {
      richTextBox.Text = message;
      richTextBox.ForeColor = Color.Red;
      // Alignment applies to the selection, so all text is selected to centre it and then
      // deselected.
      richTextBox.SelectAll();
      richTextBox.SelectionAlignment = HorizontalAlignment.Center;
      richTextBox.DeselectAll();

    }

    public static void SetNote(ref RichTextBox richTextBox, string message)
    {
      richTextBox.Text = message;
      richTextBox.ForeColor = SystemColors.ControlText;
      richTextBox.SelectAll();
      richTextBox.SelectionAlignment = HorizontalAlignment.Center;
      richTextBox.DeselectAll();

    }
  }
}

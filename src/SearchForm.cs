/*
 * A find dialog that hands the typed text and the whole-word choice to subscribed observers, then
 * closes. Observers register through Subscribe; the Search button or the Return key calls
 * NotifySearch, which sends each of them one SearchInfo. SearchResult holds a text box, a start
 * index and a length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace prirofen
{
  public partial class SearchForm : Form, IObservable<SearchInfo>
  {

    // -----------------------------------------------------
    // METHODS

    // Constructor.

    public SearchForm() : base()
    { 
      InitializeComponent();
    }

    private void SearchForm_Load(object sender, EventArgs e)
    {

    }

    // Represents observers that have subscribed to this Subject.
    List<IObserver<SearchInfo>> observers = new List<IObserver<SearchInfo>>();
    
    public IDisposable Subscribe(IObserver<SearchInfo> observer)
    {
      // An observer that subscribes twice is stored once, so it gets each search only once.
      if (!observers.Contains(observer))
      {
        observers.Add(observer);
      }
      return new Unsubscriber<SearchInfo>(observers, observer);
    }
        
    internal void NotifySearch()
    {
      foreach (var observer in observers)
      {        
        // Each observer gets its own SearchInfo built from the box's current text.
        observer.OnNext(new SearchInfo(txtSearch.Text.Trim(), chkWholeWordOnly.Checked));
      }

      // Closing comes only after every observer has been told.
      Close();
    }

    private void cmdSearch_Click(object sender, EventArgs e)
    {
      NotifySearch();
    }

    private void txtSearch_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return) NotifySearch();
    }

    private void SearchForm_Shown(object sender, EventArgs e)
    {
      // Selecting all text means typing replaces whatever the box already holds.
      txtSearch.SelectAll();
      txtSearch.Focus();
    }
  } // end Class

  public class SearchInfo
  {
    public string Text { get; set; }
    public bool WholeWordOnly { get; set; }

    public SearchInfo(string text, bool wholeWordOnly)
    {
      Text = text.Trim();
      WholeWordOnly = wholeWordOnly;
    }    
  }

  class SearchResult
  {
    // store a TextBox, an index within that TextBox, and a length
    public TextBox Textbox { get; private set; }
    public int Index { get; private set; }
    public int Length { get; private set; }

    public SearchResult(TextBox textbox, int index, int length)
    {
      Textbox = textbox;
      Index = index;
      Length = length;
    }
  }
} // end Namespace

/*
 * Shows the owner's dongle licences as a two-level tree, each licence row with its products
 * beneath it, and runs add-dongle, add-licence, bind, unbind and refresh actions against the query
 * and command processors. Loading runs off the UI thread: refresh sends a licence query through
 * RequestAsync, whose continuation hands the DTOs to ResetObjects, which maps them with Mapper,
 * moves onto the UI thread, keeps the selection and selects newly appeared dongles. Every
 * selection change goes through StateController, which sets the bind and unbind buttons. Errors go
 * to a composite output that also shows a message box.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrightIdeasSoftware;
using CommandPattern;
using CommandPattern.Commands;
using CommandPattern.Queries;
using DataContracts;
using DataImpl;
using ManagerUI.Common;
using ManagerUI.Common.Command;
using ManagerUI.Common.Query;
using ManagerUI.Common.Utils;

#endregion

namespace ManagerUI.PresentationLayer
{
    public class ManageLicencesFrame : UserControl
    {
        /// <summary>
        /// Built in the constructor before InitializeComponent creates the buttons. This is
        /// harmless because its actions only touch the buttons when ChangeState runs, which happens
        /// after the controls exist.
        /// </summary>
        private readonly StateController _state;

        private readonly IManageLicencesFrameLegend _legend;
        private readonly IQueryProcessor _queryProcessor;
        private readonly ICommandProcessor _commandProcessor;
        private readonly IOwnerCredentials _owner;
        /// <summary>
        /// Turns licence DTOs into the view models shown in the tree. It needs the query processor
        /// because each product's name and sort index come from a query.
        /// </summary>
        private readonly Mapper _mapper;

        /// <summary>
        /// Licences from the previous load. It is null until the first load finishes, so the first
        /// load selects nothing as new. ResetObjects compares each new licence against it to find
        /// dongles that just appeared.
        /// </summary>
        private IEnumerable<ManageLicencesLicenceViewModel> _currentLics;
        /// <summary>
        /// The sink passed in, which is handed on to dialogs. This frame's own error messages go to
        /// _output, which writes to this sink and also shows a message box.
        /// </summary>
        private readonly IOutputSink _defaultOutput = null;
        private readonly IOutputSink _output = null;

        private IContainer components;
        private TreeListView dongleView;
        private TableLayoutPanel tableLayoutPanel1;
        private OLVColumn dongleProductColumn;
        private OLVColumn userNumberColumn;
        private OLVColumn stationColumn;
        private OLVColumn bindCounterColumn;
        private Button refreshButton;
        private Button unbindButton;
        private Button bindButton;
        private Button addLicenceButton;
        private Button addDongleButton;
        private OLVColumn expiresColumn;

        /// <summary>
        /// Maps the selected row to one of three button states. Each state sets both buttons, so
        /// calling ChangeState after any change leaves no stale Enabled flag.
        /// </summary>
        class StateController
        {
            private enum LicenceType
            {
                None,
                Bindable,
                Unbindable
            }

            readonly ManageLicencesFrame _parent;
            /// <summary>
            /// One action per LicenceType, filled in the constructor. Every enum value has an
            /// entry, so the lookup in ChangeState finds an action for any type SelectType returns.
            /// </summary>
            readonly IDictionary<LicenceType, Action> _switch = new Dictionary<LicenceType, Action>();

            public StateController(ManageLicencesFrame parent)
            {
                _parent = parent;

                _switch.Add(LicenceType.None, () =>
                    {
                        _parent.bindButton.Enabled = false;
                        _parent.unbindButton.Enabled = false;
                    });

                _switch.Add(LicenceType.Bindable, () =>
                {
                    _parent.bindButton.Enabled = true;
                    _parent.unbindButton.Enabled = false;
                });

                _switch.Add(LicenceType.Unbindable, () =>
                {
                    _parent.bindButton.Enabled = true;
                    _parent.unbindButton.Enabled = true;
                });
            }

            /// <summary>
            /// Null input, as when a product row is selected and the cast in the selection handler
            /// fails, disables both buttons.
            /// </summary>
            public void ChangeState(ManageLicencesLicenceViewModel input)
            {
                _switch[SelectType(input)]();
            }

            private LicenceType SelectType(ManageLicencesLicenceViewModel licence)
            {
                if (licence == null)
                    return LicenceType.None;

                // A licence with no products and at least one warning counts as None, so both
                // buttons turn off. With no products and no warnings it still falls through to the
                // station check. Example: empty Products with Warnings holding one item gives
                // None; empty Products, null Warnings and an empty StationFprint gives Bindable.
                if (licence.Products == null || licence.Products.Count == 0)
                {
                    if (licence.Warnings != null && licence.Warnings.Count > 0)
                        return LicenceType.None;
                }

                // No station fingerprint enables bind only. Any fingerprint enables both bind and
                // unbind.
                if (string.IsNullOrEmpty(licence.StationFprint)) return LicenceType.Bindable;
                if (!string.IsNullOrEmpty(licence.StationFprint)) return LicenceType.Unbindable;

                throw new ArgumentException("licence");
            }
        }

        /// <summary>
        /// Builds the tree's view models from DTOs. Licences are ordered by dongle id, and products
        /// by sort index, then activation, then expiry.
        /// </summary>
        class Mapper
        {
            private readonly IQueryProcessor _query;

            public Mapper(IQueryProcessor query)
            {
                if (query == null)
                    throw new ArgumentNullException("query");
                _query = query;
            }

            /// <summary>
            /// Drops the time of day and keeps null as null. For example, 14:30 on some day becomes
            /// midnight of that same day.
            /// </summary>
            DateTime? FixDate(DateTime? date)
            {
                var res = date;
                if (date.HasValue)
                    res = date.Value.Date;

                return res;
            }

            /// <summary>
            /// Any year of 2099 or later maps to null. Other expiries are truncated to midnight and
            /// moved back one day, so a value at midnight starting day N becomes day N-1. The year
            /// test runs on the raw value, before the shift, so midnight on the first day of 2099
            /// gives null rather than the last day of 2098.
            /// </summary>
            DateTime? FixExpires(DateTime? date)
            {
                var res = date;
                if (date.HasValue)
                {
                    if (date.Value.Year >= 2099)
                        return null;

                    res = FixDate(date).Value.AddDays(-1);
                }

                return res;
            }

            /// <summary>
            /// Null input yields an empty list, never null, so callers can call ToArray on the
            /// result. Each product costs one product-name query.
            /// </summary>
            public IEnumerable<ManageLicencesLicenceViewModel> ToModel(IEnumerable<LicenceDTO> licences)
            {
                var list = new List<ManageLicencesLicenceViewModel>();

                if (licences != null)
                {
                    // Fixes the order of the returned licences by dongle id. ResetObjects relies
                    // on this order when it picks newly appeared dongles.
                    licences = licences.OrderBy(l => l.DongleId).ToList();

                    foreach (var l in licences)
                    {
                        var item = new ManageLicencesLicenceViewModel
                                       {
                                           DongleId = l.DongleId,
                                           BindingsMax = l.BindingsMax,
                                           BindingsUsed = l.BindingsUsed,
                                           ExpiryDate = l.ExpiryDate,
                                           StationAlias = l.StationAlias,
                                           StationFprint = l.StationFprint,
                                           Products = new List<ManageLicencesProductViewModel>(),
                                           Activated = FixDate(l.Activated),
                                           Updated = FixDate(l.Updated),
                                           Expires = FixExpires(l.Expires)
                                       };

                        if (l.Products != null)
                        {
                            // Products is always set in the initializer above, so this keeps that
                            // list rather than replacing it.
                            item.Products = item.Products ?? new List<ManageLicencesProductViewModel>();
                            foreach (var p in l.Products)
                            {
                                // The product version is cast to ulong for the query. The returned
                                // name becomes the row text, and SortIndex drives the ordering
                                // below.
                                var pname = _query.Process<GetProductNameAndIndexQueryResult>(
                                    new GetProductNameQuery {ProductNumber = (ulong)p.ProductVersion});

                                // ExpiryDate keeps the day-truncated expiry as text and is not
                                // shifted, while Expires holds the value passed through
                                // FixExpires. A null expiry gives an empty ExpiryDate string.
                                var view = new ManageLicencesProductViewModel
                                {
                                    DongleId = l.DongleId,
                                    ProductName = pname.Name,
                                    SortIndex = pname.SortIndex,
                                    UserNumber = p.UserNumber,
                                    ExpiryDate = FixDate(p.Expires).ToString(),
                                    Activated = FixDate(p.Activated),
                                    Updated = FixDate(p.Updated),
                                    Expires = FixExpires(p.Expires)
                                };
                                item.Products.Add(view);
                            }

                            if (item.Products.Count > 0)
                            {
                                // Products with equal SortIndex are ordered by activation, then by
                                // expiry. LINQ ordering is stable, so complete ties keep the order
                                // in which the DTO listed them.
                                item.Products = item.Products
                                    .OrderBy(p => p.SortIndex)
                                    .ThenBy(p => p.Activated)
                                    .ThenBy(p => p.Expires)
                                    .ToList();
                            }
                        }
                        if (l.Warnings != null)
                        {
                            // Warnings is not set in the initializer, so it stays null when the
                            // DTO has none. SelectType and the station column both check it for
                            // null.
                            item.Warnings = item.Warnings ?? new List<ManageLicencesWarningViewModel>();
                            foreach (var p in l.Warnings)
                            {
                                var view = new ManageLicencesWarningViewModel
                                {
                                    DongleId = p.DongleId,
                                    Type = p.Type,
                                    Message = p.Message
                                };
                                item.Warnings.Add(view);
                            }
                        }
                        list.Add(item);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// legend is checked first. The output composite and StateController are built before
        /// owner, query and cmd are checked, and each of those still throws ArgumentNullException
        /// when null. The constructor ends by calling refresh, so the first load starts as soon as
        /// the frame exists.
        /// </summary>
        public ManageLicencesFrame(IManageLicencesFrameLegend legend, IOwnerCredentials owner, IQueryProcessor query, ICommandProcessor cmd, IOutputSink defaultOutput)
        {
            if (legend == null)
                throw new ArgumentNullException("legend");

            _legend = legend;

            _defaultOutput = defaultOutput;
            
            // Error messages written to _output reach both the given sink and a message box.
            _output = new CompositeSink
            {
                OutputList = new List<IOutputSink> { defaultOutput, new MessageBoxOutput() }
            };

            _state = new StateController(this);

            if (owner == null)
                throw new ArgumentNullException("owner");
            _owner = owner;

            if (query == null)
                throw new ArgumentNullException("query");
            _queryProcessor = query;

            _mapper = new Mapper(query);

            if (cmd == null)
                throw new ArgumentNullException("cmd");
            _commandProcessor = cmd;

            InitializeComponent();

            // Has to follow InitializeComponent, because it hooks events and getters onto the view
            // and columns created there.
            InitializeOlv();

            // set labels from legend
            addDongleButton.Text = legend.AddDongleButton;
            addLicenceButton.Text = legend.AddLicenceButton;
            bindButton.Text = legend.BindButton;
            unbindButton.Text = legend.UnbindButton;
            refreshButton.Text = legend.RefreshButton;

            dongleProductColumn.Text = legend.DongleProductColumn;
            userNumberColumn.Text = legend.UserNumberColumn;
            stationColumn.Text = legend.StationColumn;
            bindCounterColumn.Text = legend.BindCounterColumn;
            expiresColumn.Text = legend.ExpiresColumn;

            // The designer disables unbindButton but leaves bindButton enabled. Both stay off
            // until a licence is selected.
            bindButton.Enabled = false;
            unbindButton.Enabled = false;
            refresh();
        }

        /// <summary>
        /// Colours rows by licence group. Each licence row flips the colour of the row
        /// GetLastItemInDisplayOrder returns, and each product row copies it, so a licence and its
        /// products share one band. Example: licence A is normal and its two products are normal;
        /// licence B is alternate and its product is alternate.
        /// </summary>
        private void dongleView_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model is ManageLicencesLicenceViewModel)
            {
                if (e.DisplayIndex == 0)
                { //first row is not alternateRow , it has back color as normal
                    e.Item.BackColor = dongleView.BackColor;
                }
                else
                {
                    OLVListItem prevItem = e.ListView.GetLastItemInDisplayOrder();
                    if (prevItem.BackColor == dongleView.BackColor) //if prev row are not alternate row, set alternated
                    {
                        e.Item.BackColor = dongleView.AlternateRowBackColor;
                    }
                    else
                    {// if prev row is alternate, set normal color 
                        e.Item.BackColor = dongleView.BackColor;
                    }
                }
            }
            else if (e.Model is ManageLicencesProductViewModel)
            {
                OLVListItem prevItem = e.ListView.GetLastItemInDisplayOrder();
                if (prevItem.BackColor == dongleView.BackColor)
                {
                    e.Item.BackColor = dongleView.BackColor;
                }
                else
                {
                    e.Item.BackColor = dongleView.AlternateRowBackColor;
                }
            }
        }

        /// <summary>
        /// Disables the frame and shows the wait cursor, then runs the request on a task; the
        /// continuations re-enable the frame. Only an ICommand or a SelectAllLicencesByUserQueryV2
        /// starts a task.
        /// </summary>
        private void RequestAsync<T>(IRequest<T> request)
        {
            new ThreadedSetter(this).SetEnabled(false);
            this.UseWaitCursor = true;

            var cmd = request as ICommand;
            if (cmd != null)
            {
                Task.Factory
                    .StartNew(() => _commandProcessor.Process(cmd))
                    .ContinueWith(processCommandResult);
            }
            else
            {
                var select = request as SelectAllLicencesByUserQueryV2;
                if (select != null)
                {
                    Task.Factory
                        .StartNew(() => _queryProcessor.Process<SelectAllLicencesByUserQueryV2Result>(select))
                        .ContinueWith(processSelectResult);
                }
            }

        }

        /// <summary>
        /// Runs as a continuation, off the UI thread, so the list is updated through ResetObjects'
        /// Invoke, and enabling and the wait cursor go through ThreadedSetter. A successful result of
        /// another type leaves the list unchanged.
        /// </summary>
        private void processSelectResult<T>(Task<T> parent_task)
        {
            if (!parent_task.IsFaulted)
            {
                var result = parent_task.Result as SelectAllLicencesByUserQueryV2Result;
                if (result != null)
                {
                    ResetObjects(result.Value);
                }
            }
            else
            {
                // Each inner exception message is written, and the list is reset to empty so rows
                // from an earlier load disappear.
                foreach (var e in parent_task.Exception.InnerExceptions)
                {
                    _output.WriteLine(e.Message);
                }
                ResetObjects(new List<LicenceDTO>());
            }

            new ThreadedSetter(this).SetEnabled(true);
            new ThreadedSetter(this).SetUseWaitCursor(false);
        }

        /// <summary>
        /// On success, refresh starts a new load whose own continuation re-enables the frame, so
        /// this branch leaves enabling to that load. On failure, this branch re-enables the frame
        /// directly.
        /// </summary>
        private void processCommandResult<T>(Task<T> parent_task)
        {
            if (!parent_task.IsFaulted)
            {
                refresh();
                _commandProcessor.Process(new RefreshDonglesCommand());
            }
            else
            {
                foreach (var e in parent_task.Exception.InnerExceptions)
                {
                    _output.WriteLine(e.Message);
                }
                new ThreadedSetter(this).SetEnabled(true);
                new ThreadedSetter(this).SetUseWaitCursor(false);
            }
        }

        private void dongleView_SelectionChanged(object sender, EventArgs e)
        {
            var item = dongleView.SelectedObject as ManageLicencesLicenceViewModel;

            _state.ChangeState(item);
        }

        private void InitializeOlv()
        {
            dongleView.SelectionChanged += dongleView_SelectionChanged;
            dongleView.FormatRow += dongleView_FormatRow;

            // Selected rows keep black text on white and are marked by a green border decoration
            // instead of a fill colour.
            dongleView.Scrollable = true;

            dongleView.FullRowSelect = true;
            dongleView.SelectedBackColor = Color.White;
            dongleView.SelectedForeColor = Color.Black;
            dongleView.SelectedRowDecoration = new RowBorderDecoration()
            {
                BorderPen = new Pen(Color.FromArgb(128, Color.Green), 2),
                BoundsPadding = new Size(0, -1),
                CornerRounding = 3.0f
            };

            dongleView.UseHotItem = false;
            dongleView.UseHotControls = false;
            dongleView.UseHyperlinks = false;

            dongleView.TreeColumnRenderer.IsShowLines = false;
            // Only licence rows expand, and their children are the product view models. Warnings
            // never become child rows; they show only in the station column.
            dongleView.CanExpandGetter = (x => x is ManageLicencesLicenceViewModel);
            dongleView.ChildrenGetter = (x =>
                                            {
                                                if (x is ManageLicencesLicenceViewModel)
                                                {
                                                    if (((ManageLicencesLicenceViewModel)x).Products != null)
                                                        return ((ManageLicencesLicenceViewModel)x).Products;
                                                    return new List<ProductItemDTO>();
                                                }

                                                // Must stay in step with CanExpandGetter: any
                                                // non-licence object that reaches this getter
                                                // throws.
                                                throw new ArgumentException();
                                            });

            // Licence rows show the dongle id and product rows the product name. Any other model
            // type throws, so a new row type needs a case here.
            dongleProductColumn.AspectGetter = (o =>
                                                    {
                                                        var license = o as ManageLicencesLicenceViewModel;
                                                        if (license != null)
                                                            return license.DongleId;
                                                        var product = o as ManageLicencesProductViewModel;
                                                        if (product != null)
                                                            return product.ProductName;
                                                        var warning = o as ManageLicencesWarningViewModel;
                                                        if (warning != null)
                                                            return warning.Message;
                                                        throw new ArgumentException();
                                                    });

            userNumberColumn.AspectGetter = (o =>
                                                 {
                                                     var product = o as ManageLicencesProductViewModel;
                                                     if (product != null)
                                                         return product.UserNumber;
                                                     return null;
                                                 });

            // Licence rows show the short expiry date unless IsLifetime holds. Product rows whose
            // activation is still ahead show an activation-to-expiry range; other product rows
            // show only the expiry. Lifetime rows show nothing. IsLifetime is true for a null
            // Expires, and IsNotActive is false for a null Activated, which guards the Value reads
            // below.
            expiresColumn.AspectGetter = (o =>
            {
                if(o is ManageLicencesLicenceViewModel)
                {
           
                    var dongle = o as ManageLicencesLicenceViewModel;
                    if (!IsLifetime(dongle))
                        return dongle.Expires.Value.ToShortDateString();
                }
                if (o is ManageLicencesProductViewModel)
                {

                    var product = o as ManageLicencesProductViewModel;

                    if (!IsLifetime(product))
                    {
                        if (IsNotActive(product))
                            return string.Format("c {0} по {1}",
                                                 product.Activated.Value.ToShortDateString(),
                                                 product.Expires.Value.ToShortDateString());
                        return product.Expires.Value.ToShortDateString();
                    }
                }
                return null;
            });

            // Applies to licence rows only. With no products and at least one warning, the first
            // warning's message appears in upper case in place of the station. Otherwise the
            // column shows the alias, or the fingerprint when the alias is empty.
            stationColumn.AspectGetter = (o =>
                                              {
                                                  var license = o as ManageLicencesLicenceViewModel;
                                                  if (license == null)
                                                      return null;

                                                  if ((license.Products == null || license.Products.Count == 0)
                                                      && license.Warnings != null && license.Warnings.Count > 0)
                                                  {
                                                      return license.Warnings.First().Message.ToUpper();
                                                  }

                                                  return string.IsNullOrEmpty(license.StationAlias)
                                                             ? license.StationFprint
                                                             : license.StationAlias;
                                              });

            // Shows used and maximum bindings, e.g. 1/3.
            bindCounterColumn.AspectGetter = (o =>
                                                  {
                                                      var license = o as ManageLicencesLicenceViewModel;
                                                      if (license != null)
                                                          return string.Format("{0}/{1}", license.BindingsUsed,
                                                                               license.BindingsMax);
                                                      return null;
                                                  });
        }

        /// <summary>
        /// A missing expiry counts as lifetime. Expiries built by Mapper with a year of 2099 or
        /// later are already null, so for those the null branch decides.
        /// </summary>
        private bool IsLifetime(ManageLicencesProductViewModel p)
        {
            if (p.Expires.HasValue)
                return p.Expires.Value.Year >= 2099;
            return true;
        }
        private bool IsLifetime(ManageLicencesLicenceViewModel d)
        {
            if (d.Expires.HasValue)
                return d.Expires.Value.Year >= 2099;
            return true;
        }

        /// <summary>
        /// Activation is converted to local time before it is compared with now. A missing
        /// activation counts as already active.
        /// </summary>
        private bool IsNotActive(ManageLicencesProductViewModel p)
        {
            if (p.Activated.HasValue)
                return p.Activated.Value.ToLocalTime() >= DateTime.Now;
            return false;
        }

        /// <summary>
        /// Captures the selection as a dongle id plus, for a product row, its name, because each
        /// load rebuilds the view models and object identity is lost. Off the UI thread it re-runs
        /// itself through Invoke and returns what that run captured. Nothing selected gives null.
        /// </summary>
        private DongleViewSelectedItem StoreSelection()
        {
            DongleViewSelectedItem res = null;

            if (dongleView.InvokeRequired)
                dongleView.Invoke((MethodInvoker)(() => { res = StoreSelection(); }));
            else
            {
                var lic = dongleView.SelectedObject as ManageLicencesLicenceViewModel;
                if (lic != null)
                {
                    res = new DongleViewSelectedItem { DongleId = (uint)lic.DongleId };
                }
                else if (dongleView.SelectedObject is ManageLicencesProductViewModel)
                {
                    var prod = (ManageLicencesProductViewModel)dongleView.SelectedObject;
                    res = new DongleViewSelectedItem { DongleId = prod.DongleId, ProductName = prod.ProductName };
                }
            }

            return res;
        }

        /// <summary>
        /// Finds the licence whose dongle id matches among the new top-level objects and selects
        /// it, or its named product. A dongle that no longer exists leaves nothing selected.
        /// </summary>
        private void RestoreSelection(DongleViewSelectedItem selected)
        {
            if (selected == null)
                return;

            if (dongleView.InvokeRequired)
            {
                dongleView.Invoke((MethodInvoker)(() => RestoreSelection(selected)));
                return;
            }

            foreach (var o in dongleView.Objects)
            {
                var lic = o as ManageLicencesLicenceViewModel;
                if (lic != null && lic.DongleId == selected.DongleId)
                {
                    if (string.IsNullOrEmpty(selected.ProductName))
                    {
                        dongleView.SelectedObject = lic;
                    }
                    else
                    {
                        // No product with the stored name left under the key selects nothing. If
                        // two products share a name, the first in SortIndex/Activated/Expires order
                        // is selected.
                        dongleView.SelectedObject =
                            lic.Products.FirstOrDefault(x => x.ProductName == selected.ProductName);
                    }
                }
            }
        }

        /// <summary>
        /// Must finish on the UI thread; off it, the whole call is repeated with the same dongles
        /// through Invoke. After restoring the selection, every licence whose dongle id was absent
        /// in the previous load is selected in turn with the buttons updated. A new dongle
        /// therefore wins over the restored selection, and with several new ones the last in
        /// dongle-id order stays selected.
        /// </summary>
        private void ResetObjects(IEnumerable<LicenceDTO> dongles)
        {
            var selected = StoreSelection();

            var objs = _mapper.ToModel(dongles).ToArray();

            if (dongleView.InvokeRequired)
            {
                dongleView.Invoke((MethodInvoker)(() => ResetObjects(dongles)));
                return;
            }

            dongleView.SetObjects(objs);
            // Expands every licence before the selection is restored, so the product rows are
            // shown in the tree.
            dongleView.ExpandAll();

            RestoreSelection(selected);

            if (_currentLics != null)
            {
                foreach (var lic in objs)
                {
                    var previous = _currentLics.FirstOrDefault(x => x.DongleId == lic.DongleId);
                    if (previous == null)
                    {
                        dongleView.SelectedObject = lic;
                        _state.ChangeState(lic);
                    }
                }       
            }

            // Saved after the comparison, so the next load treats this one as the previous one.
            _currentLics = objs;
        }


        private void refreshButton_Click(object sender, EventArgs e)
        {
            refresh();
        }

        /// <summary>
        /// Reloads all licences, including those already bound. It returns at once; the list
        /// updates when the query task completes.
        /// </summary>
        public void refresh()
        {
            RequestAsync(new SelectAllLicencesByUserQueryV2() { IncludeAlreadyBinded = true });
        }

        private void addDongleButton_Click(object sender, EventArgs e)
        {
            // The dialog comes from a factory fetched by name through the query processor, and it
            // receives the default sink, not the composite one. Only an OK result reloads.
            var factory = _queryProcessor.Process<Func<object, Form>>(new GetFormFactoryQuery { Name = "CreateKeyDialog" });

            using (var dialog = factory(_defaultOutput))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    refresh();
                }
            }
        }

        /// <summary>
        /// Gives the dialog every dongle id in the list, plus the selected licence's id, or 0 when
        /// nothing or a product row is selected. Setup then runs in this order: the keys, the
        /// registrar bound to the dialog, the dialog's own setters, and finally the legend texts.
        /// </summary>
        private void addLicenceButton_Click(object sender, EventArgs e)
        {
            var licDialogLegend = _legend.AddLicenceDialogLegend;

            var selectedId = new AddLicenceDialogSelectedKey {Value = 0};
            if (dongleView.SelectedObject != null && dongleView.SelectedObject is ManageLicencesLicenceViewModel)
            {
                selectedId.Value = ((ManageLicencesLicenceViewModel) dongleView.SelectedObject).DongleId;
            }
          

            var exist = new List<long>();
            foreach (var o in dongleView.Objects)
            {
                exist.Add(((ManageLicencesLicenceViewModel)o).DongleId);
            }

            var registrar = new ControlSetterRegistrar();

            using (var licDialog = new AddLicenceDialog(licDialogLegend, registrar, _queryProcessor, _commandProcessor, _defaultOutput))
            {
                licDialog.InitializeKey(exist, selectedId);
                registrar.InitializeWith<IAddLicenceDialogLegend>(licDialog);
                licDialog.InitializeCustomSetters();
                registrar.PopulateWith(licDialogLegend);

                if (licDialog.ShowDialog() == DialogResult.OK)
                {
                    refresh();
                    _commandProcessor.Process(new RefreshDonglesCommand());
                }
            }
        }

        /// <summary>
        /// Fetches the current owner credentials and machine id on every call, then requests the
        /// licence file for one dongle. The bind handler passes the result to KeyFile.Save.
        /// </summary>
        private PublishLicenceFileQueryV2Result PublishLicenceFile(long keyNum)
        {
            var creds = _queryProcessor.Process<IOwnerCredentials>(new GetOwnerCredentialsQuery());
            var machine = _queryProcessor.Process<IMachineId>(new GetMachineIdQuery());

            return _queryProcessor.Process<PublishLicenceFileQueryV2Result>(
                                   new PublishLicenceFileQueryV2 { Version = 3
                                                                    , Creds = new OwnerCredentials(creds.Email, creds.PasswordHash)
                                                                    , DongleId = keyNum
                                                                    , MachineId = new MachineId(machine.Value)});
        }

        /// <summary>
        /// Returns the command processor's result. The bind handler publishes and saves a key file
        /// only when this is true.
        /// </summary>
        private bool BindLicence(long keyNum)
        {
            var creds = _queryProcessor.Process<IOwnerCredentials>(new GetOwnerCredentialsQuery());
            var machine = _queryProcessor.Process<IMachineId>(new GetMachineIdQuery());

            var bindCmd =
                new BindLicenceCommand
                    {
                        Creds = new OwnerCredentials(creds.Email,creds.PasswordHash), 
                        MachineId = machine,
                        DongleId = keyNum, 
                        Version = 3
                    };

            return _commandProcessor.Process(bindCmd);
        }

        /// <summary>
        /// Has two paths. A licence already bound to this machine's fingerprint is only
        /// re-published, and only when the dongle list has no entry with its number. Any other
        /// licence is bound first and then published. Both paths save the key file, reload the list
        /// and send RefreshDonglesCommand. The bind and publish run synchronously on the UI thread.
        /// </summary>
        private void bindButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (dongleView.SelectedObject is ManageLicencesLicenceViewModel)
                {
                    var lic = (ManageLicencesLicenceViewModel)dongleView.SelectedObject;

                    var machine = _queryProcessor.Process<IMachineId>(new GetMachineIdQuery());

                    if (lic.StationFprint == machine.Value)
                    {
                        // Number is cast to long so it can be compared with the licence's
                        // DongleId.
                        var keyInfo = _queryProcessor.Process<IEnumerable<IDongleModel>>(new GetDongleListQuery())
                                                     .FirstOrDefault(x => (long)x.Number == lic.DongleId);
                        if (keyInfo == null)
                        {
                            KeyFile.Save(PublishLicenceFile(lic.DongleId));

                            refresh();
                            _commandProcessor.Process(new RefreshDonglesCommand());
                        }
                    }
                    else
                    {
                        if (BindLicence(lic.DongleId))
                        {
                            KeyFile.Save(PublishLicenceFile(lic.DongleId));

                            refresh();
                            _commandProcessor.Process(new RefreshDonglesCommand());
                        }
                    }
                }
                else
                {
                    // A selection that is not a licence turns both buttons off instead of acting.
                    _state.ChangeState(null);
                }
            }
            catch (Exception ex)
            {
                // A refused request is shown like the other failures; the frame stays usable.
                _output.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Only a licence with a station fingerprint is unbound. On success its key file is deleted
        /// by dongle id, then the list and the dongles are refreshed. Any exception is written to
        /// the composite output.
        /// </summary>
        private void unbindButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (dongleView.SelectedObject is ManageLicencesLicenceViewModel)
                {
                    var lic = (ManageLicencesLicenceViewModel)dongleView.SelectedObject;
                    if (!string.IsNullOrEmpty(lic.StationFprint))
                    {
                        var unbindCmd =
                            new UnbindLicenceCommand
                            {
                                Licence = new Licence { DongleId = lic.DongleId },
                                DongleId = lic.DongleId
                            };

                        if (_commandProcessor.Process(unbindCmd))
                        {
                            KeyFile.Delete(lic.DongleId);
                            refresh();
                            _commandProcessor.Process(new RefreshDonglesCommand());
                        }
                    }
                }
                else
                {
                    _state.ChangeState(null);
                }
            }
            catch (Exception ex)
            {
                _output.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// components holds the designer-created components. The view and buttons are disposed
        /// through the Controls collection by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a six-column table with five fixed 125-pixel button cells
        /// and one percent column that stretches between unbind and refresh, with the tree below
        /// spanning all six columns. The placeholder button and header texts set here are replaced
        /// from the legend in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(ManageLicencesFrame));
            tableLayoutPanel1 = new TableLayoutPanel();
            refreshButton = new Button();
            unbindButton = new Button();
            bindButton = new Button();
            addLicenceButton = new Button();
            addDongleButton = new Button();
            dongleView = new TreeListView();
            dongleProductColumn = new OLVColumn();
            userNumberColumn = new OLVColumn();
            expiresColumn = new OLVColumn();
            stationColumn = new OLVColumn();
            bindCounterColumn = new OLVColumn();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)dongleView).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tableLayoutPanel1.Controls.Add(refreshButton, 5, 0);
            tableLayoutPanel1.Controls.Add(unbindButton, 3, 0);
            tableLayoutPanel1.Controls.Add(bindButton, 2, 0);
            tableLayoutPanel1.Controls.Add(addLicenceButton, 1, 0);
            tableLayoutPanel1.Controls.Add(addDongleButton, 0, 0);
            tableLayoutPanel1.Controls.Add(dongleView, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(900, 560);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // refreshButton
            // 
            refreshButton.Dock = DockStyle.Fill;
            refreshButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            refreshButton.Image = (Image)resources.GetObject("refreshButton.Image");
            refreshButton.ImageAlign = ContentAlignment.MiddleLeft;
            refreshButton.Location = new Point(775, 0);
            refreshButton.Margin = new Padding(0);
            refreshButton.Name = "refreshButton";
            refreshButton.Size = new Size(125, 30);
            refreshButton.TabIndex = 8;
            refreshButton.Text = "refreshButton";
            refreshButton.TextAlign = ContentAlignment.MiddleRight;
            refreshButton.UseVisualStyleBackColor = true;
            refreshButton.Click += refreshButton_Click;
            // 
            // unbindButton
            // 
            unbindButton.Dock = DockStyle.Fill;
            unbindButton.Enabled = false;
            unbindButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            unbindButton.Image = (Image)resources.GetObject("unbindButton.Image");
            unbindButton.ImageAlign = ContentAlignment.MiddleLeft;
            unbindButton.Location = new Point(375, 0);
            unbindButton.Margin = new Padding(0);
            unbindButton.Name = "unbindButton";
            unbindButton.Size = new Size(125, 30);
            unbindButton.TabIndex = 6;
            unbindButton.Text = "unbindButton";
            unbindButton.TextAlign = ContentAlignment.MiddleRight;
            unbindButton.UseVisualStyleBackColor = true;
            unbindButton.Click += unbindButton_Click;
            // 
            // bindButton
            // 
            bindButton.Dock = DockStyle.Fill;
            bindButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            bindButton.Image = (Image)resources.GetObject("bindButton.Image");
            bindButton.ImageAlign = ContentAlignment.MiddleLeft;
            bindButton.Location = new Point(250, 0);
            bindButton.Margin = new Padding(0);
            bindButton.Name = "bindButton";
            bindButton.Size = new Size(125, 30);
            bindButton.TabIndex = 5;
            bindButton.Text = "bindButton";
            bindButton.TextAlign = ContentAlignment.MiddleRight;
            bindButton.UseVisualStyleBackColor = true;
            bindButton.Click += bindButton_Click;
            // 
            // addLicenceButton
            // 
            addLicenceButton.Dock = DockStyle.Fill;
            addLicenceButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            addLicenceButton.Image = (Image)resources.GetObject("addLicenceButton.Image");
            addLicenceButton.ImageAlign = ContentAlignment.MiddleLeft;
            addLicenceButton.Location = new Point(125, 0);
            addLicenceButton.Margin = new Padding(0);
            addLicenceButton.Name = "addLicenceButton";
            addLicenceButton.Size = new Size(125, 30);
            addLicenceButton.TabIndex = 4;
            addLicenceButton.Text = "addLicenceButton";
            addLicenceButton.TextAlign = ContentAlignment.MiddleRight;
            addLicenceButton.UseVisualStyleBackColor = true;
            addLicenceButton.Click += addLicenceButton_Click;
            // 
            // addDongleButton
            // 
            addDongleButton.Dock = DockStyle.Fill;
            addDongleButton.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            addDongleButton.Image = (Image)resources.GetObject("addDongleButton.Image");
            addDongleButton.ImageAlign = ContentAlignment.MiddleLeft;
            addDongleButton.Location = new Point(0, 0);
            addDongleButton.Margin = new Padding(0);
            addDongleButton.Name = "addDongleButton";
            addDongleButton.Size = new Size(125, 30);
            addDongleButton.TabIndex = 3;
            addDongleButton.Text = "addDongleButton";
            addDongleButton.TextAlign = ContentAlignment.MiddleRight;
            addDongleButton.UseVisualStyleBackColor = true;
            addDongleButton.Click += addDongleButton_Click;
            // 
            // dongleView
            // 
            dongleView.AllColumns.Add(dongleProductColumn);
            dongleView.AllColumns.Add(userNumberColumn);
            dongleView.AllColumns.Add(expiresColumn);
            dongleView.AllColumns.Add(stationColumn);
            dongleView.AllColumns.Add(bindCounterColumn);
            dongleView.CellEditUseWholeCell = false;
            dongleView.Columns.AddRange(new ColumnHeader[]
                {
                    dongleProductColumn,
                    userNumberColumn,
                    expiresColumn,
                    stationColumn,
                    bindCounterColumn
                });
            tableLayoutPanel1.SetColumnSpan(dongleView, 6);
            dongleView.Cursor = Cursors.Default;
            dongleView.Dock = DockStyle.Fill;
            dongleView.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            dongleView.HighlightBackgroundColor = Color.Empty;
            dongleView.HighlightForegroundColor = Color.Empty;
            dongleView.Location = new Point(0, 30);
            dongleView.Margin = new Padding(0);
            dongleView.Name = "dongleView";
            dongleView.ShowGroups = false;
            dongleView.Size = new Size(900, 530);
            dongleView.TabIndex = 2;
            dongleView.UseAlternatingBackColors = true;
            dongleView.UseCompatibleStateImageBehavior = false;
            dongleView.View = View.Details;
            dongleView.VirtualMode = true;
            // 
            // dongleProductColumn
            // 
            dongleProductColumn.AspectName = "";
            dongleProductColumn.Text = "ColumnName";
            dongleProductColumn.TextAlign = HorizontalAlignment.Center;
            dongleProductColumn.Width = 300;
            // 
            // userNumberColumn
            // 
            userNumberColumn.AspectName = "";
            userNumberColumn.Text = "ColumnName";
            userNumberColumn.TextAlign = HorizontalAlignment.Center;
            userNumberColumn.Width = 100;
            // 
            // expiresColumn
            // 
            expiresColumn.TextAlign = HorizontalAlignment.Center;
            expiresColumn.Width = 120;
            // 
            // stationColumn
            // 
            stationColumn.Text = "ColumnName";
            stationColumn.TextAlign = HorizontalAlignment.Center;
            stationColumn.Width = 250;
            // 
            // bindCounterColumn
            // 
            bindCounterColumn.Text = "ColumnName";
            bindCounterColumn.TextAlign = HorizontalAlignment.Center;
            bindCounterColumn.Width = 100;
            // 
            // ManageLicencesFrame
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "ManageLicencesFrame";
            Size = new Size(900, 560);
            tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)dongleView).EndInit();
            ResumeLayout(false);
        }
    }
}

/*
 * Shows the state's protection keys as a three-level tree of key, product and connection, and
 * keeps it in step with ApplicationState.StateChanged by reloading all objects and expanding every
 * node. Column text, icons and row colours are computed on demand by getters and handlers that
 * compare each product's expiry with the current time and with its sibling products on the same
 * key. User actions are sent as command objects to one shared BackgroundWorker, and each is
 * dropped while the worker is busy. Renewal first shows a dialog built by the form factory, then
 * queues a forced refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using CommandPattern;
using DataContracts;
using ManagerUI.Common;
using ManagerUI.Common.Command;
using ManagerUI.Common.Query;
namespace ManagerUI.PresentationLayer
  {
    public partial class MainViewFrame : UserControl
    {
        /// <summary>
        /// Looked up by form name in RenewSubscription; the returned factory builds the dialog from
        /// the product passed as its argument.
        /// </summary>
        private readonly IQueryHandler<GetFormFactoryQuery, Func<object, Form>> _getForm;
        private readonly IQueryProcessor _query;
        /// <summary>
        /// Queued by the disconnect-all menu item; that item does nothing while this is null.
        /// </summary>
        private ICommand _pending_command;
        private readonly IMainViewControlLegend _legend;
        /// <summary>
        /// Shared by the extend, disconnect-all and renew actions, so a click made while it is busy
        /// is ignored.
        /// </summary>
        private readonly BackgroundWorker _worker;

        /// <summary>
        /// legend, getForm and state are required and throw ArgumentNullException when null.
        /// InitializeComponent must run before InitializeListView and InitializeLegend, because
        /// both use the controls it creates.
        /// </summary>
        public MainViewFrame(IMainViewControlLegend legend,
            ApplicationState state,
            BackgroundWorker worker,
            IQueryHandler<GetFormFactoryQuery, Func<object, Form>> getForm,
            IQueryProcessor query)
        {
            if (legend == null)
            {
                throw new ArgumentNullException("legend");
            }
            _legend = legend;

            if (getForm == null)
            {
                throw new ArgumentNullException("getForm");
            }

            if (state == null)
            {
                throw new ArgumentNullException("state");
            }
            _getForm = getForm;
            state.StateChanged += OnStateChanged;
            _query = query;
            _worker = worker;

            InitializeComponent();
            InitializeListView();
            InitializeLegend();

            dongleView.Scrollable = true;
            Menu_Extend.Click += extend_item_Click;
            dongleView.MouseClick += dongleView_MouseClick;
            dongleView.FormatRow += dongleView_FormatRow;
            dongleView.CellRightClick += dongleView_CellRightClick;
            // Loads the state's current keys so the tree is filled before the first StateChanged
            // event arrives.
            ResetObjects(state.Dongles);
        }

        private void dongleView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The menu opens only when the click lies on the focused row. Extend is enabled
                // only for DorritecSoftware keys.
                if (dongleView.FocusedItem != null
                    && dongleView.FocusedItem.Bounds.Contains(e.Location)
                    && dongleView.SelectedObject is IDongleModel)
                {
                    if (((IDongleModel)dongleView.SelectedObject).Type == DongleType.DorritecSoftware)
                    {
                        Menu_Extend.Enabled = true;
                    }
                    else
                    {
                        Menu_Extend.Enabled = false;
                    }
                    contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position);
                }
                else if (dongleView.FocusedItem != null
                    && dongleView.FocusedItem.Bounds.Contains(e.Location))
                {
                    IProductModel p = dongleView.SelectedObject as IProductModel;

                }
            }

        }

        /// <summary>
        /// Replaces the designer captions of three columns and the extend menu item with the
        /// legend's strings; the other column captions keep their designer values.
        /// </summary>
        private void InitializeLegend()
        {
            DongleProductColumn.Text = _legend.DongleProductColumn;
            CounterColumn.Text = _legend.CounterColumn;
            ConnectedColumn.Text = _legend.ConnectedColumn;
            this.Menu_Extend.Text = _legend.Menu_Extend;
        }

        /// <summary>
        /// Any sender that is not an ApplicationState is ignored. For a state change, the whole
        /// object list is replaced and then every node is expanded, so children added since the
        /// last refresh are visible at once.
        /// </summary>
        private void OnStateChanged(object sender, EventArgs e)
        {
            if (sender is ApplicationState)
            {
                ApplicationState state = (ApplicationState)sender;
                DongleViewSelectedItem selected = StoreSelection();
                ResetObjects(state.Dongles);
                ExpandAll();
                RestoreSelection(selected);
            }
        }
        private DongleViewSelectedItem StoreSelection()
        {
            return null;
        }
        private void RestoreSelection(DongleViewSelectedItem selected)
        {
        }
        /// <summary>
        /// When called from a thread other than the control's, for example after a state change
        /// raised during background work, it re-enters itself through Invoke and returns. This way
        /// SetObjects and the column changes always run on the control's thread.
        /// </summary>
        private void ResetObjects(IEnumerable<IDongleModel> dongles)
        {
            if (dongleView.InvokeRequired)
            {
                dongleView.Invoke(new MethodInvoker(() =>
                {
                    ResetObjects(dongles);
                    HideRenewSubscription(dongles);
                }));

                return;
            }
            dongleView.SetObjects(dongles);
            HideRenewSubscription(dongles);
        }

        /// <summary>
        /// The renew column is shown at position 3, right after the expiry column, as soon as any
        /// product on any key is not lifetime. If none is found, the column is removed. For
        /// example, two keys whose products all expire in year 2100 or later leave no renew column
        /// at all.
        /// </summary>
        private void HideRenewSubscription(IEnumerable<IDongleModel> dongles)
        {
            foreach (IDongleModel d in dongles)
            {
                if (d.Products != null && d.Products.Count > 0)
                {
                    foreach (IProductModel p in d.Products)
                    {
                        if (IsLifetime(p) == false)
                        {
                            if (dongleView.Columns.IndexOf(RenewSubscriptionColumn) == -1)
                            {
                                dongleView.Columns.Insert(3, RenewSubscriptionColumn);
                            }
                            // Returning here skips the Remove below; one non-lifetime product is
                            // enough to keep the column.
                            return;
                        }
                    }
                }
            }
            dongleView.Columns.Remove(RenewSubscriptionColumn);
        }

        /// <summary>
        /// For a product row, red (expired) wins over orange (ends within 30 days), and orange wins
        /// over gray (expired, but a later product with the same Number and Max exists). A key row
        /// with an error is always red.
        /// </summary>
        private void dongleView_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model is IDongleModel && ((IDongleModel)e.Model).HasError)
            {
                e.Item.ForeColor = Color.Red;
            }

            if (e.Model is IProductModel)
            {
                IProductModel productModel = e.Model as IProductModel;
                if (IsExpired(productModel))
                {
                    e.Item.ForeColor = Color.Red;
                }
                else if (IsPreExpired(productModel))
                {
                    e.Item.ForeColor = Color.Orange;
                }
                else if (IsExpiredButRenew(productModel))
                {
                    e.Item.ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Marshals itself onto the control's thread the same way ResetObjects does before
        /// expanding every node.
        /// </summary>
        private void ExpandAll()
        {
            if (dongleView.InvokeRequired)
            {
                dongleView.Invoke(new ControlUpdateEventHandler(ExpandAll));
                return;
            }
            dongleView.ExpandAll();
        }

        /// <summary>
        /// Wires the tree: a key's children are its Products and a product's children are its
        /// Connections. Any other object is a leaf.
        /// </summary>
        private void InitializeListView()
        {
            // A node shows an expand glyph only when its child list is non-null and non-empty, so
            // a key with an empty Products list is drawn as a leaf.
            dongleView.CanExpandGetter = (o) =>
            {
                if (o is IDongleModel)
                {
                    IDongleModel d = o as IDongleModel;
                    if (d.Products != null)
                    {
                        return d.Products.Count > 0;
                    }
                }

                if (o is IProductModel)
                {
                    IProductModel p = o as IProductModel;
                    if (p.Connections != null)
                    {
                        return p.Connections.Count > 0;
                    }
                }
                return false;
            };

            // We have to say explicitly that these connecting lines should be drawn
            dongleView.TreeColumnRenderer.IsShowLines = true;

            dongleView.ChildrenGetter = (o) =>
            {
                if (o is IDongleModel)
                {
                    return ((IDongleModel)o).Products;
                }

                if (o is IProductModel)
                {
                    return ((IProductModel)o).Connections;
                }

                return null;
            };

            // A key with an error shows its number followed by the status text and code. For
            // example, number 123 with message "X" and code 5 gives "123 [X (5)]".
            DongleProductColumn.AspectGetter = (o) =>
            {
                if (o is IDongleModel)
                {
                    IDongleModel d = o as IDongleModel;
                    if (d.HasError)
                    {
                        return string.Format("{0} [{1} ({2})]", d.Number, d.StatusMessage, d.StatusCode);
                    }
                    else
                    {
                        return d.Number;
                    }
                }
                else if (o is IProductModel)
                {
                    return ((IProductModel)o).Name;
                }
                else
                {
                    return null;
                }
            };

            // This will be used whenever the getter returns a string
            DongleProductColumn.ImageGetter = (o) =>
            {
                if (o is IDongleModel)
                {
                    IDongleModel d = o as IDongleModel;
                    if (d.HasError)
                    {
                        return "ne_ok";
                    }
                    switch (d.Type)
                    {
                        case DongleType.DorritecProtectionKey:
                        case DongleType.LinuxProtectionKey:
                        case DongleType.GuardantSign:
                        case DongleType.GuardantStealthII:
                            return "hardware";
                        case DongleType.DorritecSoftware:
                            return "software";
                        default:
                            break;
                    }
                }
                return null;
            };

            // The button is drawn only in cells whose getter returns text, so it appears only on
            // products that can be renewed.
            RenewSubscriptionColumn.IsButton = true;

            // A product gets a renew button only when it has a real expiry and no later product
            // with the same Number and Max follows it on the same key.
            RenewSubscriptionColumn.AspectGetter = (o) =>
            {
                if (o is IProductModel)
                {
                    IProductModel p = o as IProductModel;
                    if (IsLifetime(p) == false && HasFutureValidityUsersEq(p) == false)
                    {
                        return "Продлить";
                    }
                }
                return null;
            };

            // Shows the key's Until date. A missing date or a year of 2100 or later is displayed
            // as "lifetime".
            ValidUntil.AspectGetter = (o) =>
            {
                if (o is IDongleModel)
                {
                    IDongleModel d = o as IDongleModel;

                    if (d.Timespan.Until.HasValue == false)
                    {
                        return "lifetime";
                    }
                    else if (d.Timespan.Until.Value.Year >= 2100)
                    {
                        return "lifetime";
                    }
                    else
                    {
                        return d.Timespan.Until.Value.ToShortDateString();
                    }
                }
                return null;
            };

            // For a key, IsLifetime being false guarantees that Expires has a value, so Value is
            // read safely. A product whose Created time is still in the future shows the range
            // from creation to expiry; an active product shows only its expiry.
            ExpiresColumn.AspectGetter = (o) =>
            {
                if (o is IDongleModel)
                {
                    IDongleModel d = o as IDongleModel;
                    if (IsLifetime(d))
                    {
                        return "lifetime";
                    }
                    else
                    {
                        return d.Timespan.Expires.Value.ToShortDateString();
                    }
                }
                if (o is IProductModel)
                {
                    IProductModel p = o as IProductModel;
                    if (IsLifetime(p))
                    {
                        return "lifetime";
                    }
                    if (IsNotActive(p))
                    {
                        return string.Format("c {0} по {1}",
                                                p.Timespan.Created.Value.ToShortDateString(),
                                                p.Timespan.Expires.Value.ToShortDateString());
                    }
                    else
                    {
                        return string.Format("по {0}", p.Timespan.Expires.Value.ToShortDateString());
                    }
                }
                return null;
            };

            // Only products fill this column, as used over maximum. For example, Used 3 and Max 10
            // give "3/10".
            CounterColumn.AspectGetter = (o) =>
            {
                IProductModel pm = o as IProductModel;
                if (pm != null)
                {
                    return string.Format("{0}/{1}", pm.Used, pm.Max);
                }
                return null;
            };

            // Only connection rows fill this column, as user, host and IP joined by " | ".
            ConnectedColumn.AspectGetter = (o) =>
            {
                if (o is IConnectionModel)
                {
                    IConnectionModel c = o as IConnectionModel;
                    return string.Format("{0} | {1} | {2}", c.User, c.Host, c.Ip);
                }
                return null;
            };
            // Fired by clicks on the renew column's buttons; only product rows carry a button
            // there.
            dongleView.ButtonClick += (object sender, CellClickEventArgs e) =>
            {
                if (e.Model is IProductModel)
                {
                    this.RenewSubscription(e.Model as IProductModel);
                }
            };
        }
        private void extend_item_Click(object sender, EventArgs e)
        {
            IDongleModel d = dongleView.SelectedObject as IDongleModel;
           if (d != null && !_worker.IsBusy)
            {
                // The key is identified by its Number. A click while the worker is still busy does
                // nothing.
                _worker.RunWorkerAsync(new ExtendLeaseCommand { DongleId = d.Number });
            }
        }
        private void unload_item_Click(object sender, EventArgs e)
        {

        }
        private void load_item_Click(object sender, EventArgs e)
        {

        }
        private void removeitemToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void menuInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless a command has been set and the worker is free.
            if (_pending_command != null && !_worker.IsBusy)
            {
                _worker.RunWorkerAsync(_pending_command);
            }
        }

        private void dongleView_CellRightClick(object sender, CellRightClickEventArgs e)
        {

        }

        private void menuFiltersToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void RenewSubscription(IProductModel p)
        {
            // The refresh runs only after the dialog returns OK, and not while the worker is busy.
            if (TryShowDialog(_getForm.Handle("RenewSubscriptionDialog"), p) == DialogResult.OK && !_worker.IsBusy)
            {
                // Without preset owner credentials the refresh is queued with ElmUpdate off;
                // otherwise it is queued with ElmUpdate on. ForceUpdate is set in both cases.
                if(_query.Process<IOwnerCredentials>(new ReadPreSetCredentialsQuery()) == null)
                { 
                    _worker.RunWorkerAsync(new RefreshDonglesCommand { ForceUpdate = true, ElmUpdate = false });
                    return;
                }
                _worker.RunWorkerAsync(new RefreshDonglesCommand { ForceUpdate = true, ElmUpdate = true });
            }
        }

        /// <summary>
        /// Returns the dialog's own result. It returns Cancel when the factory is null or when
        /// building or showing the dialog throws. The dialog is disposed once it closes.
        /// </summary>
        private DialogResult TryShowDialog(Func<object, Form> factory, object args)
        {
            try
            {
                if (factory != null)
                {
                    using (Form dialog = factory(args))
                    {
                        return dialog.ShowDialog();
                    }
                }
            }
            catch (Exception)
            {
            }
            return DialogResult.Cancel;
        }
        /// <summary>
        /// A missing expiry counts as lifetime, and so does any expiry in year 2100 or later. For
        /// example, an expiry in 2099 is not lifetime, while one in 2100 is.
        /// </summary>
        private bool IsLifetime(IDongleModel d)
        {
            if (d.Timespan.Expires.HasValue)
            {
                return d.Timespan.Expires.Value.Year >= 2100;
            }
            return true;
        }

        /// <summary>
        /// Same rule as the key overload: a null expiry or a year of 2100 or later counts as
        /// lifetime.
        /// </summary>
        private bool IsLifetime(IProductModel d)
        {
            if (d.Timespan.Expires.HasValue)
            {
                return d.Timespan.Expires.Value.Year >= 2100;
            }
            return true;
        }

        /// <summary>
        /// With a null expiry the lifted comparison is false, so lifetime-by-null products are
        /// never expired. A past expiry counts only when no later same-Number, same-Max product
        /// exists.
        /// </summary>
        private bool IsExpired(IProductModel p)
        {
            return p.Timespan.Expires <= DateTime.Now && HasFutureValidityUsersEq(p) == false;
        }

        /// <summary>
        /// Marks products that are still valid but end within 30 days and have no later
        /// same-Number, same-Max successor. For example, a product that ends in 10 days with no
        /// successor is pre-expired, while one that ends in 40 days is not.
        /// </summary>
        private bool IsPreExpired(IProductModel p)
        {
            // Проверка, если дата окончания продукта null
            if (p.Timespan.Expires == null)
            {
                return false;
            }

            // Проверка, если дата окончания продукта уже наступила
            if (p.Timespan.Expires <= DateTime.Now)
            {
                return false;
            }

            // Проверка срока продукта. Если меньше месяца, то помечаем на продление
            return DateTime.UtcNow.AddDays(30.0) > p.Timespan.Expires && HasFutureValidityUsersEq(p) == false;
        }

        /// <summary>
        /// The counterpart of IsExpired: the expiry has passed, but a later product with the same
        /// Number and Max exists, so the row is drawn gray instead of red.
        /// </summary>
        private bool IsExpiredButRenew(IProductModel p)
        {
            return p.Timespan.Expires <= DateTime.Now && HasFutureValidityUsersEq(p);
        }

        /// <summary>
        /// Looks among the sibling products on the same key for one with the same Number whose
        /// expiry is still ahead and falls at least one day after p's own expiry.
        /// </summary>
        private Boolean HasFutureValidity(IProductModel p)
        {
            return p.Dongle
                .Products
                .Where(x => x.Number == p.Number)
                .Where(x => x.Timespan.Expires.HasValue)
                .Where(x => x.Timespan.Expires.Value >= DateTime.Now)
                .Where(x => x.Timespan.Expires.Value >= p.Timespan.Expires.Value.AddDays(1))
                .FirstOrDefault() != null;
        }

        /// <summary>
        /// Works like HasFutureValidity but also requires an equal Max. For example, if p expired
        /// yesterday and a sibling with the same Number and Max expires in 20 days, the result is
        /// true. Every caller reaches this only when p's own expiry has a value, because the final
        /// filter reads p.Timespan.Expires.Value.
        /// </summary>
        private Boolean HasFutureValidityUsersEq(IProductModel p)
        {
            return p.Dongle
                .Products
                .Where(x => x.Number == p.Number && x.Max == p.Max)
                .Where(x => x.Timespan.Expires.HasValue)
                .Where(x => x.Timespan.Expires.Value >= DateTime.Now)
                .Where(x => x.Timespan.Expires.Value >= p.Timespan.Expires.Value.AddDays(1))
                .FirstOrDefault() != null;
        }

        /// <summary>
        /// A product counts as not yet active when its Created time lies in the future. A null
        /// Created time makes the comparison false, so such a product is treated as active.
        /// </summary>
        private bool IsNotActive(IProductModel p)
        {
            return p.Timespan.Created >= DateTime.Now;
        }

        /// <summary>
        /// A null expiry makes the lifted comparison false, so such a key is never reported as
        /// expired.
        /// </summary>
        private bool IsExpired(IDongleModel d)
        {
            return d.Timespan.Expires <= DateTime.Now;
        }
    }
}

/*
 * Handles the tree's context-menu commands for online menu editing, and also adds waiters and
 * shows a waiter's order totals. Edit and Share tell MeridianMenus about the edit first, then
 * create an edit copy through the object's Edit method, insert a node for that copy right after
 * the original and lock the matching UI. Commit and Abort find that copy again by the original's
 * EditMenuID, notify MeridianMenus, fold in or discard the copy, remove its node and unlock the
 * UI. A graphic menu is linked to its price list through the MeridianPriceListOID attribute on its
 * document root, so finishing a graphic-menu edit also finishes the linked price list's edit.
 * Price-list nodes are looked up among the CategoryTreeNode children of the first CompanyTreeNode,
 * so every such lookup needs that company node to exist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using MWControlSuite;

namespace MeridianConfigurator
{
    public partial class ProductsUI : Form, UIACTIVEXLib.IDialog, UIACTIVEXLib.IGuestView, WinFormUserIterface.IMenuCommadImage
    {
        /// <summary>
        /// Discards the pending edit of the selected node. For a graphic menu it discards the
        /// graphic copy and then the linked price list's copy. For a price-list category node it
        /// discards only that list's copy. It pairs with EditMenu_Click and ShareMenu_Click, which
        /// create the copies it removes.
        /// </summary>
        private void AbortChangesMenu_Click(object sender, EventArgs e)
        {

            // A graphic menu without an EditMenuID has no copy to discard; the else branch only
            // calls UnShared on it.
            if (ProductsTree.SelectedNode is GraphicMenuTreeNode)
            {
                if (!string.IsNullOrWhiteSpace((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.EditMenuID))
                {
                    // The copy is searched among the selected node's siblings because Edit and
                    // Share insert it under the same parent. It is the sibling whose MenuID equals
                    // the original's EditMenuID.
                    GraphicMenuTreeNode editMenuNode = ProductsTree.SelectedNode.Parent.Nodes.OfType<GraphicMenuTreeNode>().Where(x => x.GraphicMenuEx.MenuID == (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.EditMenuID).FirstOrDefault();

                    GraphicMenuEx editMenuEx = null;

                    // Even when the copy's node is missing, AbortChanges still runs, and it
                    // receives a null copy.
                    if (editMenuNode != null)
                    {
                        editMenuEx = editMenuNode.GraphicMenuEx;
                        // MeridianMenus is notified before the local object is changed. Guid.Parse
                        // throws if OrgMenuID is not a GUID string.
                        MeridianMenus.CommitGraphicMenuChange(Guid.Parse((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.OrgMenuID));
                        (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.AbortChanges(editMenuEx);
                        // The copy's node is removed only after AbortChanges has used the copy's
                        // GraphicMenuEx.
                        editMenuNode.Remove();
                    }
                    else
                    {
                        MeridianMenus.CommitGraphicMenuChange(Guid.Parse((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.OrgMenuID));
                        (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.AbortChanges(editMenuEx);
                    }

                    string meridianTempMenuID = (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.MenuID;
                    string menuID = (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.EditMenuID;
                    bool isEdit = (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.IsEdit;
                    // Reloads the display from the original object, which now holds the restored
                    // state.
                    LoadGraphicMenu((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx);

                    // The root's MeridianPriceListOID attribute must hold a GUID, or the Guid
                    // constructor throws.
                    Guid textMenuID = new Guid((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.GraphicMenuDoc.DocumentElement.GetAttribute("MeridianPriceListOID"));

                    // Repainting is suspended while price-list nodes are removed and renamed. The
                    // matching EndUpdate comes after the whole block.
                    ProductsTree.BeginUpdate();

                    // Matching is by string. Guid.ToString() gives lowercase hyphenated text, so a
                    // MenuID stored in another case or format will not match, and the price-list
                    // step is then skipped.
                    PriceListEx priceList = PriceLists.Where(x => x.MenuID == textMenuID.ToString()).FirstOrDefault();

                    if (priceList != null)
                    {
                        // Finds the node that displays the original price list by reference
                        // equality on RPriceList.
                        CategoryTreeNode priceListNode = ProductsTree.Nodes.OfType<CompanyTreeNode>().FirstOrDefault().Nodes.OfType<CategoryTreeNode>().Where(x => x.PriceList == priceList.RPriceList).FirstOrDefault();

                        if (priceListNode != null)
                        {
                            // The node text is captured before the copy is resolved and written
                            // back afterwards, so the original keeps its displayed name.
                            string oldText = priceListNode.Text;

                            // Without an EditMenuID the linked price list has no copy, and its
                            // name and text stay untouched.
                            if (!string.IsNullOrWhiteSpace(priceList.EditMenuID))
                            {
                                // The copy is its own entry in PriceLists, added by EditMenu_Click
                                // or ShareMenu_Click.
                                PriceListEx editPricelistMenuEx = PriceLists.Where(x => x.MenuID == priceList.EditMenuID).FirstOrDefault();

                                if (editPricelistMenuEx != null)
                                {
                                    CategoryTreeNode priceListEditNode = ProductsTree.Nodes.OfType<CompanyTreeNode>().FirstOrDefault().Nodes.OfType<CategoryTreeNode>().Where(x => x.PriceList == editPricelistMenuEx.RPriceList).FirstOrDefault();

                                    if (priceListEditNode != null)
                                    {
                                        // Removes the copy's node, if it is still shown, before
                                        // the copy object is discarded.
                                        priceListEditNode.Remove();
                                    }

                                    // As with the graphic menu, the server-side call comes before
                                    // the local AbortChanges.
                                    MeridianMenus.CommitTextMenuChange(Guid.Parse(priceList.OrgMenuID));
                                    priceList.AbortChanges(editPricelistMenuEx);
                                    // The Contains check prevents a second removal attempt if the
                                    // copy was already taken out of the list.
                                    if (PriceLists.Contains(editPricelistMenuEx))
                                    {
                                        PriceLists.Remove(editPricelistMenuEx);
                                    }

                                }
                                else
                                {
                                    // With no local copy found, only the server-side notification
                                    // is sent.
                                    MeridianMenus.CommitTextMenuChange(Guid.Parse(priceList.OrgMenuID));
                                }




                                // Name and node text are set back to the captured value in both
                                // cases.
                                priceList.Name = oldText;
                                priceListNode.Text = oldText;



                            }
                        }
                    }
                    // Ends the update that began before the price-list lookup. It is reached only
                    // on the EditMenuID branch.
                    ProductsTree.EndUpdate();
                }
                else
                {
                    (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.UnShared();
                }
                // Runs on both graphic-menu branches and undoes the LockGraphicUI call made by
                // Edit or Share.
                UnLockGraphicUI();

            }
            else if (ProductsTree.SelectedNode is CategoryTreeNode && (ProductsTree.SelectedNode as CategoryTreeNode).PriceList != null)
            {
                // The as cast gives null when the object is not a PriceListEx. Then only
                // BeginUpdate and EndUpdate run.
                PriceListEx priceList = (ProductsTree.SelectedNode as CategoryTreeNode).PriceList.PriceListEx as PriceListEx;
                ProductsTree.BeginUpdate();
                if (priceList != null)
                {

                    // The lookup can return the selected node itself, since both refer to the same
                    // RPriceList.
                    CategoryTreeNode priceListNode = ProductsTree.Nodes.OfType<CompanyTreeNode>().FirstOrDefault().Nodes.OfType<CategoryTreeNode>().Where(x => x.PriceList == priceList.RPriceList).FirstOrDefault();

                    if (priceListNode != null)
                    {
                        string oldText = priceListNode.Text;

                        // Only a list that has an edit copy is affected. Otherwise nothing changes
                        // and the tree just repaints.
                        if (!string.IsNullOrWhiteSpace(priceList.EditMenuID))
                        {
                            // The copy is found in PriceLists by MenuID, and its node by
                            // RPriceList, just as in the graphic-menu path.
                            PriceListEx editPricelistMenuEx = PriceLists.Where(x => x.MenuID == priceList.EditMenuID).FirstOrDefault();

                            if (editPricelistMenuEx != null)
                            {
                                CategoryTreeNode priceListEditNode = ProductsTree.Nodes.OfType<CompanyTreeNode>().FirstOrDefault().Nodes.OfType<CategoryTreeNode>().Where(x => x.PriceList == editPricelistMenuEx.RPriceList).FirstOrDefault();

                                if (priceListEditNode != null)
                                {
                                    priceListEditNode.Remove();
                                }

                                // Server notification again comes before the local object discards
                                // the copy.
                                MeridianMenus.CommitTextMenuChange(Guid.Parse(priceList.OrgMenuID));
                                priceList.AbortChanges(editPricelistMenuEx);
                                if (PriceLists.Contains(editPricelistMenuEx))
                                {
                                    PriceLists.Remove(editPricelistMenuEx);
                                }

                            }
                            else
                            {
                                MeridianMenus.CommitTextMenuChange(Guid.Parse(priceList.OrgMenuID));
                            }


                            // Restores the original's name and node text captured before the copy
                            // was resolved.
                            priceList.Name = oldText;
                            priceListNode.Text = oldText;


                        }
                    }

                }
                // No UnLock call follows this branch; any lock on the text-menu UI is not released
                // here.
                ProductsTree.EndUpdate();
            }
        }

        /// <summary>
        /// Applies the pending edit in the same steps as AbortChangesMenu_Click, but with
        /// CommitChanges instead of AbortChanges. After committing, the graphic menu also gets
        /// TransferGraphicMenu, and in the category-node branch the price list gets MenuSyncCommit.
        /// </summary>
        private void CommitChangesMenu_Click(object sender, EventArgs e)
        {
            if (ProductsTree.SelectedNode is GraphicMenuTreeNode)
            {
                if (!string.IsNullOrWhiteSpace((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.EditMenuID))
                {
                    // Finds the copy as the sibling whose MenuID equals the original's EditMenuID,
                    // where Edit and Share placed it.
                    GraphicMenuTreeNode editMenuNode = ProductsTree.SelectedNode.Parent.Nodes.OfType<GraphicMenuTreeNode>().Where(x => x.GraphicMenuEx.MenuID == (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.EditMenuID).FirstOrDefault();

                    GraphicMenuEx editMenuEx = null;

                    if (editMenuNode != null)
                    {
                        editMenuEx = editMenuNode.GraphicMenuEx;
                        // MeridianMenus is notified before CommitChanges merges the copy into the
                        // original.
                        MeridianMenus.CommitGraphicMenuChange(Guid.Parse((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.OrgMenuID));
                        (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.CommitChanges(editMenuEx);
                        editMenuNode.Remove();
                    }
                    else
                    {
                        MeridianMenus.CommitGraphicMenuChange(Guid.Parse((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.OrgMenuID));
                        (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.CommitChanges(editMenuEx);
                    }

                    string meridianTempMenuID = (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.MenuID;
                    string menuID = (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.EditMenuID;
                    bool isEdit = (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.IsEdit;
                    (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.TransferGraphicMenu();
                    // TransferGraphicMenu runs on the original after the commit, and before this
                    // reload, so the display shows the committed and transferred state.
                    LoadGraphicMenu((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx);

                    // The root attribute must hold a GUID, or the Guid constructor throws.
                    Guid textMenuID = new Guid((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.GraphicMenuDoc.DocumentElement.GetAttribute("MeridianPriceListOID"));

                    ProductsTree.BeginUpdate();

                    // Matching compares MenuID with the lowercase hyphenated string form of the
                    // GUID.
                    PriceListEx priceList = PriceLists.Where(x => x.MenuID == textMenuID.ToString()).FirstOrDefault();

                    if (priceList != null)
                    {
                        CategoryTreeNode priceListNode = ProductsTree.Nodes.OfType<CompanyTreeNode>().FirstOrDefault().Nodes.OfType<CategoryTreeNode>().Where(x => x.PriceList == priceList.RPriceList).FirstOrDefault();

                        if (priceListNode != null)
                        {
                            string oldText = priceListNode.Text;

                            if (!string.IsNullOrWhiteSpace(priceList.EditMenuID))
                            {
                                PriceListEx editPricelistMenuEx = PriceLists.Where(x => x.MenuID == priceList.EditMenuID).FirstOrDefault();

                                if (editPricelistMenuEx != null)
                                {
                                    // If the form's current PriceList is the copy about to be
                                    // discarded, it is cleared so nothing keeps a reference to it.
                                    if (PriceList == editPricelistMenuEx)
                                    {
                                        PriceList = null;
                                    }

                                    // Finds the copy's node by RPriceList and removes it before
                                    // the copy leaves PriceLists.
                                    CategoryTreeNode priceListEditNode = ProductsTree.Nodes.OfType<CompanyTreeNode>().FirstOrDefault().Nodes.OfType<CategoryTreeNode>().Where(x => x.PriceList == editPricelistMenuEx.RPriceList).FirstOrDefault();

                                    if (priceListEditNode != null)
                                    {
                                        priceListEditNode.Remove();
                                    }

                                    MeridianMenus.CommitTextMenuChange(Guid.Parse(priceList.OrgMenuID));
                                    // CommitChanges runs after the server call and before the copy
                                    // is taken out of PriceLists.
                                    priceList.CommitChanges(editPricelistMenuEx);
                                    if (PriceLists.Contains(editPricelistMenuEx))
                                    {
                                        PriceLists.Remove(editPricelistMenuEx);
                                    }

                                }
                                else
                                {
                                    // If no local copy is found, only the server is told.
                                    MeridianMenus.CommitTextMenuChange(Guid.Parse(priceList.OrgMenuID));
                                }


                                // The original keeps the name and text captured before the commit.
                                priceList.Name = oldText;
                                priceListNode.Text = oldText;


                            }
                        }
                    }
                    ProductsTree.EndUpdate();
                }
                else
                {
                    (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.UnShared();
                }
                UnLockGraphicUI();

            }
            else if (ProductsTree.SelectedNode is CategoryTreeNode && (ProductsTree.SelectedNode as CategoryTreeNode).PriceList != null)
            {
                // Null when the category's PriceListEx is not a PriceListEx, and then nothing
                // besides Begin and EndUpdate runs.
                PriceListEx priceList = (ProductsTree.SelectedNode as CategoryTreeNode).PriceList.PriceListEx as PriceListEx;
                ProductsTree.BeginUpdate();
                if (priceList != null)
                {

                    CategoryTreeNode priceListNode = ProductsTree.Nodes.OfType<CompanyTreeNode>().FirstOrDefault().Nodes.OfType<CategoryTreeNode>().Where(x => x.PriceList == priceList.RPriceList).FirstOrDefault();

                    if (priceListNode != null)
                    {
                        string oldText = priceListNode.Text;

                        if (!string.IsNullOrWhiteSpace(priceList.EditMenuID))
                        {
                            PriceListEx editPricelistMenuEx = PriceLists.Where(x => x.MenuID == priceList.EditMenuID).FirstOrDefault();

                            if (editPricelistMenuEx != null)
                            {
                                // Clears the form's PriceList reference when it points at the copy
                                // that is about to be removed.
                                if (PriceList == editPricelistMenuEx)
                                {
                                    PriceList = null;
                                }

                                CategoryTreeNode priceListEditNode = ProductsTree.Nodes.OfType<CompanyTreeNode>().FirstOrDefault().Nodes.OfType<CategoryTreeNode>().Where(x => x.PriceList == editPricelistMenuEx.RPriceList).FirstOrDefault();

                                if (priceListEditNode != null)
                                {
                                    priceListEditNode.Remove();
                                }

                                MeridianMenus.CommitTextMenuChange(Guid.Parse(priceList.OrgMenuID));
                                // Merges the copy into the original after the server notification.
                                priceList.CommitChanges(editPricelistMenuEx);
                                if (PriceLists.Contains(editPricelistMenuEx))
                                {
                                    PriceLists.Remove(editPricelistMenuEx);
                                }

                            }
                            else
                            {
                                MeridianMenus.CommitTextMenuChange(Guid.Parse(priceList.OrgMenuID));
                            }


                            priceList.Name = oldText;
                            priceListNode.Text = oldText;

                            // Only this category-node path calls MenuSyncCommit, and only after
                            // the name is restored. The graphic-menu path does not call it.
                            priceList.MenuSyncCommit();


                        }
                    }

                }
                // Ends the update begun before the price-list lookup.
                ProductsTree.EndUpdate();
            }
        }

        /// <summary>
        /// Starts an edit by making a copy of the selected graphic menu or price list. The copy is
        /// shown right after the original, and the matching UI is locked until Commit or Abort.
        /// </summary>
        private void EditMenu_Click(object sender, EventArgs e)
        {
            // Nothing happens when there is no application locker or when it reports itself
            // locked.
            if (SoftwareLock.Locker.CurrentAppLocker == null || SoftwareLock.Locker.CurrentAppLocker.IsLocked()) return;

            if (ProductsTree.SelectedNode is GraphicMenuTreeNode)
            {
                Guid menuID = new Guid((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID"));


                // A copy is made only when none exists, so selecting Edit again on an original
                // already being edited does nothing.
                if (string.IsNullOrWhiteSpace((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.EditMenuID))
                {
                    // The server is told before the local Edit creates the copy.
                    MeridianMenus.MakeGraphicMenuEdit(Guid.Parse((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.OrgMenuID));
                    GraphicMenuEx editMenuEx = (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.Edit();

                    if (editMenuEx != null)
                    {
                        // The copy is saved before its node is created.
                        editMenuEx.Save(false);
                        GraphicMenuTreeNode graphicMenu = new GraphicMenuTreeNode(editMenuEx);

                        int index = ProductsTree.SelectedNode.Parent.Nodes.IndexOf(ProductsTree.SelectedNode);
                        // Inserting at index + 1 places the copy right after the original, where
                        // Commit and Abort search for it among the siblings.
                        ProductsTree.SelectedNode.Parent.Nodes.Insert(index + 1, graphicMenu);

                    }
                    // The UI is locked even when Edit returned no copy.
                    LockGraphicUI();
                }

            }

            if (ProductsTree.SelectedNode is CategoryTreeNode && (ProductsTree.SelectedNode as CategoryTreeNode).PriceList != null)
            {
                PriceListEx priceList = (ProductsTree.SelectedNode as CategoryTreeNode).PriceList.PriceListEx as PriceListEx;
                // Finds the node that shows this price list. Its Parent must exist, because the
                // copy is inserted beside it.
                CategoryTreeNode graphicMenuNode = ProductsTree.Nodes.OfType<CompanyTreeNode>().FirstOrDefault().Nodes.OfType<CategoryTreeNode>().Where(x => x.PriceList == priceList.RPriceList).FirstOrDefault();

                MeridianMenus.MakeTextMenuEdit(Guid.Parse(priceList.OrgMenuID));

                // A null result means no copy was made, and then the tree, PriceLists and the UI
                // lock stay unchanged.
                PriceListEx editPriceList = priceList.Edit();

                if (editPriceList != null)
                {

                    // Registering the copy in PriceLists is what lets Commit and Abort find it by
                    // MenuID.
                    PriceLists.Add(editPriceList);


                    int index = graphicMenuNode.Parent.Nodes.IndexOf(graphicMenuNode);

                    ProductsTree.BeginUpdate();

                    CategoryTreeNode priceListNode = new CategoryTreeNode(editPriceList.MenuCategory, this, editPriceList);
                    // Inserts the copy's node directly after the original's node.
                    graphicMenuNode.Parent.Nodes.Insert(index + 1, priceListNode);


                    ProductsTree.EndUpdate();

                    // The copy is saved after its node is in the tree.
                    editPriceList.Save();

                    // Locks the text-menu UI until Commit or Abort.
                    LockTextMenuUI();
                }
            }
        }

        /// <summary>
        /// Lets the user set or clear the granted-access user for the selected graphic menu and its
        /// linked price list. A non-empty user marks the menu shared and creates edit copies of
        /// both, as EditMenu_Click does. An empty user marks it unshared.
        /// </summary>
        private void ShareMenu_Click(object sender, EventArgs e)
        {
            if (ProductsTree.SelectedNode is GraphicMenuTreeNode)
            {
                // The static synchronization flags of both types stay set for the whole operation.
                // The finally block resets them, including on the early return after Cancel.
                PriceListEx.SuspendSynchronization = true;
                GraphicMenuEx.SuspendSynchronization = true;
                try
                {
                    Guid menuID = new Guid((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID"));
                    // The linked price list's id comes from the same document root as the menu's
                    // own id.
                    Guid textMenuID = new Guid((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.GraphicMenuDoc.DocumentElement.GetAttribute("MeridianPriceListOID"));

                    // Prefills the dialog with the user that currently has access.
                    string grandAccessUser = MeridianMenus.GetGraphicMenuGrandAccessUser(menuID);

                    PriceListEx priceList = PriceLists.Where(x => x.MenuID == textMenuID.ToString()).FirstOrDefault();

                    CompanyTreeNode companyMenuNode = ProductsTree.Nodes.OfType<CompanyTreeNode>().FirstOrDefault();
                    // Uses priceList.RPriceList, so the linked price list must be present in
                    // PriceLists, or this line throws.
                    CategoryTreeNode priceListMenuNode = ProductsTree.Nodes.OfType<CompanyTreeNode>().FirstOrDefault().Nodes.OfType<CategoryTreeNode>().Where(x => x.PriceList == priceList.RPriceList).FirstOrDefault();

                    ShareItemForm shareItemForm = new ShareItemForm();
                    shareItemForm.GrandAccessTextBox.Text = grandAccessUser;

                    // On Cancel, nothing is shared and nothing is written.
                    if (shareItemForm.ShowDialog() == DialogResult.Cancel) return;

                    if (!string.IsNullOrWhiteSpace(shareItemForm.GrandAccessTextBox.Text))
                    {
                        (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.Shared();
                        // Copies are created only when the graphic menu has no pending edit.
                        // Otherwise only Shared is applied.
                        if (string.IsNullOrWhiteSpace((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.EditMenuID))
                        {
                            // The same sequence as EditMenu_Click: the server is told first, then
                            // the local copy is made, saved and inserted after the original.
                            MeridianMenus.MakeGraphicMenuEdit(Guid.Parse((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.OrgMenuID));
                            GraphicMenuEx editMenuEx = (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.Edit();

                            if (editMenuEx != null)
                            {
                                editMenuEx.Save(false);
                                GraphicMenuTreeNode graphicMenu = new GraphicMenuTreeNode(editMenuEx);

                                int index = ProductsTree.SelectedNode.Parent.Nodes.IndexOf(ProductsTree.SelectedNode);
                                ProductsTree.SelectedNode.Parent.Nodes.Insert(index + 1, graphicMenu);

                            }

                            // A text-menu edit copy of the linked price list is then created in
                            // the same way.
                            MeridianMenus.MakeTextMenuEdit(Guid.Parse(priceList.OrgMenuID));

                            PriceListEx editPriceList = priceList.Edit();

                            if (editPriceList != null)
                            {
                                // The instance flag SusspenSync is held only around registering,
                                // saving and transferring the copy, and is cleared in finally.
                                SusspenSync = true;
                                try
                                {
                                    PriceLists.Add(editPriceList);
                                    // Marks the copy as shared on its XML root. true.ToString()
                                    // writes "True".
                                    editPriceList.MenuCategory.XMLDocument.DocumentElement.SetAttribute("Share", true.ToString());
                                    editPriceList.Save();
                                    // TransferTextMenu runs after Save.
                                    editPriceList.TransferTextMenu();


                                }
                                finally { SusspenSync = false; }

                                // The copy's node is placed right after the original price list's
                                // node.
                                int index = priceListMenuNode.Parent.Nodes.IndexOf(priceListMenuNode);

                                ProductsTree.BeginUpdate();

                                CategoryTreeNode priceListNodeNew = new CategoryTreeNode(editPriceList.MenuCategory, this, editPriceList);
                                priceListMenuNode.Parent.Nodes.Insert(index + 1, priceListNodeNew);


                                ProductsTree.EndUpdate();

                                LockTextMenuUI();


                            }
                            // The graphic UI is locked even if the price-list copy could not be
                            // made.
                            LockGraphicUI();
                        }
                    }
                    else
                    {
                        (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.UnShared();
                    }
                    // Both the graphic menu and the text menu get the dialog text as their granted
                    // user. When sharing was cleared, that text is empty.
                    MeridianMenus.SetGraphicMenuGrandAccessUser(menuID, shareItemForm.GrandAccessTextBox.Text);
                    MeridianMenus.SetTextMenuGrandAccessUser(textMenuID, shareItemForm.GrandAccessTextBox.Text);
                }
                finally
                {
                    PriceListEx.SuspendSynchronization = false;
                    GraphicMenuEx.SuspendSynchronization = false;
                }
            }
        }


        /// <summary>
        /// Opens the edit dialog on a new waiter object. The waiter is shown in the tree only if it
        /// was saved and the Waiters node is selected.
        /// </summary>
        private void NewWaiter_Click(object sender, EventArgs e)
        {
            UIACTIVEXLib.IEditCommand editCommand = new UIACTIVEXLib.MenuCommandEdit() as UIACTIVEXLib.IEditCommand;
            RESTAURANTLib.RWaiter waiter = new RESTAURANTLib.RWaiter();

            // A result of 1 combined with a non-zero IntOID is taken to mean the waiter was
            // stored. Any other result leaves the tree unchanged.
            int result = editCommand.Edit(waiter);

            if (result == 1 && ((PRESISTENTCOMLib.ISharePersistObj)waiter).IntOID != 0)
            {

                // If another node is selected, the new waiter is not added to the tree.
                if (ProductsTree.SelectedNode is Waiters)
                {
                    (ProductsTree.SelectedNode as Waiters).Nodes.Add(new WaiterNode(waiter));
                }
            }
        }

        /// <summary>
        /// Shows the total-orders dialog modally for the selected waiter's RWaiter. Any other
        /// selected node does nothing.
        /// </summary>
        private void WaiterOrders_Click(object sender, EventArgs e)
        {
            if (ProductsTree.SelectedNode is WaiterNode)
            {
                RESTAURANTLib.RWaiter waiter = (ProductsTree.SelectedNode as WaiterNode).RWaiter;
                RESTAURANTUILib.RShowTotalOrdersDlg showWaiterStatistics = new RESTAURANTUILib.RShowTotalOrdersDlg();

                (showWaiterStatistics as UIACTIVEXLib.IDialog).ViewModal(waiter);

            }
        }
    }
}

/*
 * Edits, views or creates one room group: a title, a note and a grid of member rooms. On load,
 * GetRoomDetail fills the shared DataTable mydtRoomDetail from the group's items joined to room,
 * unit and floor data for Main.CommunityID, and getdata fills the text boxes in the "查看" and "修改"
 * modes. Adding rooms goes through a modal picker that is handed mydtRoomDetail, removing deletes
 * rows from that table, and each change is shown by rebinding the grid. Saving checks every grid
 * room against E_Basic_Room_LinkItem, writes the group header and its items, refreshes the owner
 * list and closes. FormType and EditID are set by the caller before the form loads.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;
using System.Configuration;


namespace PropertyMS.Setting
{
    public partial class RoomLinkManagentAddEdit : Form
    {
        /// <summary>
        /// Only "新增" makes save insert a new group. "查看" disables save, and "修改" loads the header
        /// first. Any other value, including the empty default, makes save run updatedata.
        /// </summary>
        public string FormType = "";
        /// <summary>
        /// Room_Link_ID of the group, placed unquoted into SQL. GetRoomDetail turns an empty value
        /// into "0", so a new group's item query returns no rows.
        /// </summary>
        public string EditID = "";
        private string sqlstr = "";
        public RoomLinkManagentAddEdit()
        {
            InitializeComponent();
            // Runs after InitializeComponent because dtgv only exists once that call has built it.
            GvStyle.SetGridViewType(dtgv);
        }

        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            initwindow();
        }
        private void initwindow()
        {
            // Runs in every mode, before getdata, so EditID has already been changed from "" to
            // "0" when getdata builds its query.
            GetRoomDetail();
            if (FormType == "查看")
            {
                btnsave.Enabled = false;
                getdata();
            }
            else if (FormType == "修改")
            {
                getdata();
            }
            else
            {
                
            }
        }
        protected void getdata()
        {
            // Only the first row is read. If no row matches, both text boxes keep their current
            // text.
            string mystr = "select Room_Link_Title,Room_Link_Mark from E_Basic_Room_Link where Room_Link_ID=" + EditID;

            DataTable mydt = SQLHelper.GetDatatable(mystr);
            if (mydt.Rows.Count > 0)
            {
                TxtTitle.Text = mydt.Rows[0]["Room_Link_Title"].ToString();
                TxtMark.Text = mydt.Rows[0]["Room_Link_Mark"].ToString();
            }
        }
        #region  房间选择
        /// <summary>
        /// Null means not loaded yet. Once it is filled, GetRoomDetail never queries the database
        /// again, so later calls only rebind this in-memory table with the rows added or removed on
        /// this form.
        /// </summary>
        public DataTable mydtRoomDetail = null;//用于存储列表中的数据
        /// <summary>
        /// 编辑查看-已存在的数据
        /// </summary>
        private void GetRoomDetail()
        {
            string mystr = "";
            if (mydtRoomDetail==null)
            {
                if (EditID == "")
                {
                    EditID = "0";
                }
                // The column order matters. The first five columns are hidden by index below, and
                // the aliased columns are the visible ones. Room_ID is read by name elsewhere, and
                // it comes from the item table, so it is present even when the left-joined room
                // data is null.
                mystr += "select Room_LinkItem_ID,TA.Room_ID,Floor_Ord,Unit_Ord,Room_Floor,Floor_Name '楼座',Unit_Name '单元',Room_Code '房间',Room_Owner '业主',Tel '电话',Building_Area '面积',Room_Mark '备注'";
                mystr += " from(";
                mystr += "select * from E_Basic_Room_LinkItem where Room_Link_ID = " + EditID;
                mystr += ") as TA left join (";
                mystr += "select * from E_Basic_Info_Room where Community_ID = " + Main.CommunityID;
                mystr += ") as TC on TA.Room_ID = TC.Room_ID left join(";
                mystr += "select * from E_Basic_Info_Unit";
                mystr += ") as TD on TC.Unit_ID = TD.Unit_ID left join(";
                mystr += "select * from E_Basic_Info_Floor";
                mystr += ") as TE on TD.Floor_ID = TE.Floor_ID";
                mystr += " order by Floor_Ord ASC, Unit_Ord ASC, Room_Floor ASC, Room_Code ASC";
                mydtRoomDetail = SQLHelper.GetDatatable(mystr);
            }
            else
            {
            }
            dtgv.DataSource = mydtRoomDetail;
            dtgv.AllowUserToAddRows = false;
            // Indexes 0 to 4 match Room_LinkItem_ID, Room_ID, Floor_Ord, Unit_Ord and Room_Floor
            // in the select. Reordering the query changes which columns get hidden.
            dtgv.Columns[0].Visible = false;
            dtgv.Columns[1].Visible = false;
            dtgv.Columns[2].Visible = false;
            dtgv.Columns[3].Visible = false;
            dtgv.Columns[4].Visible = false;
        }
        #endregion

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("关联房间", "关闭");
            this.Close();
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("关联房间", "保存");
            if (FormType == "新增")
            {
                adddata();
            }
            else
            {
                updatedata();
            }
        }

        /// <summary>
        /// 判断该房间是否已被某个房间组合关联，如果关联了就返回这个房间在房间组合表的ID，否则就返回0
        /// </summary>
        /// <param name="Room_ID"></param>
        /// <returns></returns>
        private string GetRoom_Link_ID(string Room_ID)
        {
            string mystr = "";
            // If a room appears in several items, only the first row's group ID is returned. A
            // room that is not linked returns "0".
            mystr = "select Room_Link_ID from E_Basic_Room_LinkItem where Room_ID=" + Room_ID;
            DataTable mydt = SQLHelper.GetDatatable(mystr);
            if (mydt.Rows.Count>0)
            {
                return mydt.Rows[0][0].ToString();
            }
            else
            {
                return "0";
            }
        }

        private void DeleteLinkItem(string Room_Link_ID)
        {
            string mystr = "";
            // Removes every item of the group, so the caller must insert the full current room
            // list afterwards.
            mystr = "delete from E_Basic_Room_LinkItem where Room_Link_ID=" + Room_Link_ID;
            SQLHelper.Getcmd(mystr);
        }

        #region
        protected void updatedata()
        {
            if (checknull())
            {

                //判断所选房间是否已被其他房间组合关联
                bool  mybl= true;
                int i1 = 0;//循环用的参数
                string mystr="0";
                // AllowUserToAddRows is false, so every grid row is a real room and
                // Cells["Room_ID"] holds a value.
                for (int i = 0; i < this.dtgv.Rows.Count; i++)
                {
                    mystr = "0";
                    mystr = GetRoom_Link_ID(dtgv.Rows[i].Cells["Room_ID"].Value.ToString());
                    if (mystr!="0")
                    {
                        // A room already linked to this same group is accepted because its items
                        // are about to be rewritten. i1 is 1-based, so a clash on the third row (i
                        // = 2) reports "第3行".
                        if (mystr!=EditID)
                        {
                            mybl = false;
                            i1 = i + 1;
                            break;
                        }
                    }
                }

                if (!mybl)
                {
                    MessageBox.Show("保存失败：第" + i1.ToString() + "行的房间已被关联，不允许重复关联!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    //保存关联名称、备注
                    SQLHelper.GetDatatable("update E_Basic_Room_Link set Room_Link_Title=@t,Room_Link_Mark=@m where Room_Link_ID=@id", new System.Data.SqlClient.SqlParameter("@t", TxtTitle.Text.ToString()), new System.Data.SqlClient.SqlParameter("@m", TxtMark.Text.ToString()), new System.Data.SqlClient.SqlParameter("@id", EditID));
                    //先清空房间组合关联表中关于本条组合记录的关联记录
                    DeleteLinkItem(EditID);

                    //给E_Basic_Room_LinkItem插入记录
                    for (int i = 0; i < this.dtgv.Rows.Count; i++)
                    {
                        // The old items were deleted just before this, so the group ends up with
                        // exactly the grid's rooms. Rooms removed on the form drop out and newly
                        // added rooms appear.
                        InsertRoom_LinkItem(EditID,dtgv.Rows[i].Cells["Room_ID"].Value.ToString(), Main.CommunityID, Main.UserName);
                    }
                    //成功
                    MessageBox.Show("成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Runs before Close, while Owner is still set.
                    refreshwindow();
                    this.Close();
                }
            }
        }

        protected void adddata()
        {
            if (checknull())
            {
                //判断所选房间是否已被其他房间组合关联
                bool mybl = true;
                int i1 = 0;//循环用的参数
                for (int i = 0; i < this.dtgv.Rows.Count; i++)
                {
                    // A new group has no ID yet, so a room linked to any group at all stops the
                    // save. The message names the first clashing row.
                    if (CheckRoomLinked(dtgv.Rows[i].Cells["Room_ID"].Value.ToString()))
                    {
                        mybl = false;
                        i1 = i + 1;
                        break;
                    }
                }

                if (!mybl)
                {
                    MessageBox.Show("保存失败：第" + i1.ToString() + "行的房间已被关联，不允许重复关联!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    //给E_Basic_Room_Link插入新记录
                    string Room_Link_ID = "";
                    // An empty ID means the insert returned no row. In that case no items are
                    // inserted and a failure message is shown.
                    Room_Link_ID = InsertRoom_Link(TxtTitle.Text.ToString(), Main.CommunityID, TxtMark.Text.ToString(), Main.UserName);
                    if (Room_Link_ID != "")
                    {
                        //给E_Basic_Room_LinkItem插入记录
                        for (int i = 0; i < this.dtgv.Rows.Count; i++)
                        {
                            InsertRoom_LinkItem(Room_Link_ID,dtgv.Rows[i].Cells["Room_ID"].Value.ToString(), Main.CommunityID, Main.UserName);
                        }
                        //增加成功
                        MessageBox.Show("成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        refreshwindow();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("保存失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, for example a'b
        /// becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private string InsertRoom_Link(string Room_Link_Title,string Community_ID,string Room_Link_Mark,string Room_Link_User)
        {
            string mystr = "";
            // Inserts the header and then runs select @@IDENTITY in the same batch, so the
            // returned cell is the new group's ID. The date is stored as text in style 120,
            // yyyy-mm-dd hh:mi:ss, and Community_ID goes in unquoted as a number.
            mystr = "insert into E_Basic_Room_Link(Room_Link_Title,Community_ID,Room_Link_Mark,Room_Link_User,Room_Link_Date) values('" + SqlText(Room_Link_Title) + "'," + Community_ID + ",'"+ SqlText(Room_Link_Mark) +"','"+ SqlText(Room_Link_User) +"',CONVERT(varchar(100), GETDATE(), 120));select @@IDENTITY";
            DataTable mydt = SQLHelper.GetDatatable(mystr);
            if (mydt.Rows.Count>0)
            {
                return mydt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        private void InsertRoom_LinkItem(string Room_Link_ID,string Room_ID,string Community_ID,string Room_LinkItem_User)
        {
            string mystr = "";
            // Only the user name is quoted. Room_Link_ID, Room_ID and Community_ID must be numeric
            // strings.
            mystr = "insert into E_Basic_Room_LinkItem(Room_Link_ID,Room_ID,Community_ID,Room_LinkItem_User,Room_LinkItem_Date) values("+ Room_Link_ID + "," + Room_ID + "," + Community_ID + ",'"+ SqlText(Room_LinkItem_User) +"',CONVERT(varchar(100), GETDATE(), 120))";
            SQLHelper.Getcmd(mystr);
        }

        private bool CheckRoomLinked(string Room_ID)
        {
            string mystr = "";
            // Any row in any group counts as linked.
            mystr = "select Room_ID from E_Basic_Room_LinkItem where Room_ID=" + Room_ID;
            DataTable mydt= SQLHelper.GetDatatable(mystr);
            if (mydt.Rows.Count>0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        private bool checknull()
        {
            // A title of only spaces counts as empty. The title is checked before the room count,
            // so only the first problem is reported.
            if (TxtTitle.Text.Trim().ToString() == "")
            {
                MessageBox.Show("名称不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if (dtgv.Rows.Count==0)
            {
                MessageBox.Show("请添加要关联的房间!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private void refreshwindow()
        {
            //刷新父窗体中
            RoomLinkManagent frmRLM = (RoomLinkManagent)Owner;
            // Owner must be a RoomLinkManagent. Any other owner makes the cast throw, and a null
            // Owner fails on the method call.
            frmRLM.Refresh_Method();
        }

        private void BtnAddRoom_Click(object sender, EventArgs e)
        {
            RoomLinkManagentAddRoom frmRLMAR = new RoomLinkManagentAddRoom();
            frmRLMAR.Owner = this;
            frmRLMAR.StartPosition = FormStartPosition.CenterScreen;
            frmRLMAR.Text = "新增";
            //把数据传过去
            frmRLMAR.mydtAddRoomDetail = mydtRoomDetail;
            // ShowDialog blocks until the picker closes. This method does not rebind the grid
            // afterwards, and Refresh_Method is the public way to rebind it.
            frmRLMAR.ShowDialog();
        }

        private void BtnRemoveRoom_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要移除的记录后再进行移除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else//表示可以进行删除
            {
                // Walks backwards so that RemoveAt never shifts rows that have not been visited
                // yet. With rows 0 to 4 and rows 1 and 4 selected, row 4 is removed first, then
                // row 1, and rows 0, 2 and 3 are kept. Rows are matched to the selected grid rows
                // by Room_ID.
                for (int i = mydtRoomDetail.Rows.Count - 1; i >= 0; i--)
                {
                    for (int j = 0; j < dtgv.SelectedRows.Count; j++)
                    {
                        if (mydtRoomDetail.Rows[i]["Room_ID"].ToString() == dtgv.SelectedRows[j].Cells["Room_ID"].Value.ToString())
                        {
                            mydtRoomDetail.Rows.RemoveAt(i);
                            break;
                        }
                    }
                }
                // mydtRoomDetail is already loaded, so this call only rebinds the grid and
                // re-hides the first five columns.
                GetRoomDetail();
            }
        }

        public void Refresh_Method()
        {
            // Rebinds the grid from mydtRoomDetail without reloading from the database.
            GetRoomDetail();//获取房间详细记录
        }
    }
}

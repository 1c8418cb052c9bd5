/*
 * Holds the state of a contacts session with one phone: loaded contacts, people, groups, accounts,
 * raw contacts, the ringtone table and URIs, and the default and current account. Each long
 * operation has its own BackgroundWorker plus fields that carry its input. Examples are
 * contactsToDelete for deleting, favoriteContacts with favoriteStarred, and the old and new group
 * ids for a move. A caller fills those fields and then starts the worker, and its DoWork handler
 * runs the matching method off the UI thread. Results are announced through the Completed events.
 * IsBusy follows only the load worker.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

namespace PriviZo.Plugin
{
    public partial class ContactsProvider
    {
        bool _is20;

        /// <summary>
        /// DefaultAccount has only a getter for outside code, while CurrentAccount can be set by
        /// callers.
        /// </summary>
        ContactAccount _defaultAccount;
        ContactAccount _currentAccount;

        #region 临时变量
        //存储铃声数据Table
        private DataTable _dtRings;
        //存储铃声Uri列表
        private List<string> _ringUris;

        //存储联系人的数组
        private List<ContactInfo> _contacts;
        //存储PeopleLst的数组
        private List<PeopleInfo> _peopleLst = new List<PeopleInfo>();
        //存储GroupLst
        private GroupCollection _groupLst = new GroupCollection();
        //存储账户列表
        private List<ContactAccount> _accountLst = new List<ContactAccount>();
        //清除重复联系人
        private List<RawContact> _rawContactsLst = new List<RawContact>();
        #endregion 临时变量

        private static ContactsProvider _instance;
        /// <summary>
        /// Runs LoadBasicInfo. IsBusy reads its state, so it must be created before IsBusy is read.
        /// </summary>
        private BackgroundWorker backWorker;
        /// <summary>
        /// Starts false and is exposed through BasicInfoLoaded.
        /// </summary>
        private bool _basicInfoLoaded = false;

        #region 删除相关变量

        private BackgroundWorker deleteWorker;
        private List<ContactInfo> contactsToDelete = new List<ContactInfo>();

        #endregion

        #region 收藏与屏蔽

        /// <summary>
        /// The favorite worker's inputs: the contacts to change, and the starred value to apply,
        /// which starts true.
        /// </summary>
        private BackgroundWorker favoriteWorker;
        private List<ContactInfo> favoriteContacts = new List<ContactInfo>();
        private bool favoriteStarred = true;

        /// <summary>
        /// The block worker's inputs: the contacts, and the blocked value to apply, which starts
        /// true.
        /// </summary>
        private BackgroundWorker blockWorker;
        private List<ContactInfo> blockContacts = new List<ContactInfo>();
        private bool blocked = true;

        #endregion

        #region 批量移动到另一个组

        /// <summary>
        /// The group worker's inputs: the contacts, a flag telling move from other handling, and
        /// the old and new group ids.
        /// </summary>
        private BackgroundWorker groupMoveWorker;
        private List<ContactInfo> groupMoveContacts = new List<ContactInfo>();
        private bool groupMove_IsMove;
        private int groupMoveOldId;
        private int groupMoveNewId;

        #endregion

        #region 从Outlook导入

        /// <summary>
        /// The Outlook import worker, the form passed to it as owner, and a count field.
        /// </summary>
        private BackgroundWorker importWorker_OutLook;
        private Form importOwner_OutLook;
        private int importCount_OutLook;

        #endregion

        #region 导出到VCard

        /// <summary>
        /// The vCard export worker, its owner form, the contacts to export and the target path.
        /// exportWorker_vCard_DoWork reads the path, so it must be set before the worker starts.
        /// </summary>
        private BackgroundWorker exportWorker_vCard;
        private Form exportOwner_vCard;
        private List<ContactInfo> exportContacts_vCard;
        private string exportPath_vCard;

        #endregion

        #region 导出到OutLook

        private BackgroundWorker exportWorker_OutLook;
        private Form exportOwner_OutLook;
        private List<ContactInfo> exportContacts_OutLook;

        #endregion

        /// <summary>
        /// Raised when the basic load finishes. Like the other Completed events here, it uses plain
        /// EventArgs and carries no result.
        /// </summary>
        public event EventHandler<EventArgs> LoadBasicInfoCompleted;

        public event EventHandler<EventArgs> DeleteCompleted;

        public event EventHandler<EventArgs> FavoriteDealCompleted;

        public event EventHandler<EventArgs> BlockDealCompleted;

        public event EventHandler<EventArgs> GroupMoveCompleted;

        #region  存储在本地的Contacts显示数据格式
        /// <summary>
        /// 联系人集
        /// </summary>
        public List<ContactInfo> Contacts
        {
            // _contacts has no initializer, unlike the other lists, so this returns null until the
            // field is assigned.
            get { return _contacts; }
        }

        /// <summary>
        /// 组信息
        /// </summary>
        public GroupCollection Groups
        {
            // Groups and GroupLst return the same GroupCollection object.
            get { return _groupLst; }
        }

        /// <summary>
        /// 单位集
        /// </summary>
        public OrganizationCollection Organizations
        {
            get { return _organizations; }
        }


        #endregion

        #region 铃声表格
        /// <summary>
        /// 获取铃声信息表格
        /// </summary>
        public DataTable RingsTable
        {
            get { return _dtRings; }
        }

        /// <summary>
        /// 获取铃声的Uri集合
        /// </summary>
        public List<string> RingUris
        {
            get { return _ringUris; }
        }
        #endregion

        #region 状态
        /// <summary>
        /// 获取一个值，该值表示是否已载入数据
        /// </summary>
        public bool BasicInfoLoaded
        {
            get { return _basicInfoLoaded; }
        }

        /// <summary>
        /// 获取一个值，该值表示当前访问状态
        /// </summary>
        public bool IsBusy
        {
            // Reflects only backWorker. The delete, favorite, block, group, import and export
            // workers are not counted.
            get { return backWorker.IsBusy; }
        }
        #endregion


        #region 原始数据

        /// <summary>
        /// 获取联系人列表
        /// </summary>
        public List<PeopleInfo> PeopleLst
        {
            get { return _peopleLst; }
        }

        /// <summary>
        /// 获取组列表
        /// </summary>
        public GroupCollection GroupLst
        {
            get { return _groupLst; }
        }

        /// <summary>
        /// 获取组人关系列表
        /// </summary>
        public List<GroupMembership> MembershipLst
        {
            get { return _membershipLst; }
        }

        /// <summary>
        /// 获取电话列表
        /// </summary>
        public List<PhoneInfo> PhoneLst
        {
            get { return _phoneLst; }
        }

        /// <summary>
        /// 获取邮箱列表
        /// </summary>
        public List<Email> EmailLst
        {
            get { return _emails; }
        }

        /// <summary>
        /// 获取即时通讯账号列表
        /// </summary>
        public List<IM> IMLst
        {
            get { return _ims; }
        }

        /// <summary>
        /// 获取地址列表
        /// </summary>
        public List<PostalAddress> AddressLst
        {
            get { return _postalAddresses; }
        }

        /// <summary>
        /// 获取昵称列表
        /// </summary>
        public List<NickName> NickNameLst
        {
            get { return _nickNames; }
        }

        /// <summary>
        /// 获取姓名列表
        /// </summary>
        public List<ContactName> ContactNameLst
        {
            get { return _contactNames; }
        }

        /// <summary>
        /// 获取便签列表
        /// </summary>
        public List<Note> NoteLst
        {
            get { return _notes; }
        }

        /// <summary>
        /// 获取网站列表
        /// </summary>
        public List<Website> WebsiteLst
        {
            get { return _websites; }
        }

        /// <summary>
        /// 获取联系人头像列表
        /// </summary>
        public List<Photo> PhotoLst
        {
            get { return _photoLst; }
        }

        #endregion

        #region 帐号相关
        /// <summary>
        /// 获取一个值，该值指示Android系统版本是否为2.0
        /// </summary>
        public bool IsVersion20
        {
            get { return _is20; }
        }

        /// <summary>
        /// Returns the live list created at declaration, so a caller that adds to it changes the
        /// provider's list.
        /// </summary>
        public List<ContactAccount> AccountLst
        {
            get { return _accountLst; }
        }

        public ContactAccount CurrentAccount
        {
            get { return _currentAccount; }
            // The setter does not check that the value is in AccountLst.
            set { _currentAccount = value; }
        }

        public ContactAccount DefaultAccount
        {
            get { return _defaultAccount; }
        }
        #endregion

        private void backWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs off the UI thread, so everything LoadBasicInfo does runs there as well.
            LoadBasicInfo();
        }

        /// <summary>
        /// Deletes whatever contactsToDelete holds when the worker starts, so that list must be
        /// filled before the worker runs and left unchanged while it works.
        /// </summary>
        private void deleteWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DeleteContacts(contactsToDelete);
        }

        private void importWorker_OutLook_DoWork(object sender, DoWorkEventArgs e)
        {
            // The DoWorkEventArgs is passed on, so the import can read Argument, set Result or
            // check for cancellation.
            ImportFromOutLook(e);
        }

        private void exportWorker_vCard_DoWork(object sender, DoWorkEventArgs e)
        {
            // The path comes from the exportPath_vCard field, not from e.Argument.
            DoExportToVCard(exportPath_vCard, e);
        }

        /// <summary>
        /// 缺省URI
        /// </summary>
        public readonly string DefalutUri;
    }
}

/*
 * Numbered enums for contact entry kinds, per-kind type codes, edit states and UI choices. Every
 * member has an explicit value, so reordering declarations is harmless, but renumbering changes
 * the meaning of any value already cast or stored as an integer.
 */
using System;

namespace PriviZo.Plugin
{
    public enum ActionState
    {
        UnChanged = 0,
        Add = 1,
        Edited = 2,
        Deleted = 3,
    }

    public enum AddressType
    {
        Custom = 0,
        Home = 1,
        Work = 2,
        Other = 3,
    }

    [Serializable]
    public enum ConflictType
    {
        Name = 0,
        Number = 1,
        Email = 2,
    }

    public enum ControlType
    {
        Text = 0,
        Date = 1,
        Button = 2,
        ComboBox = 3,
    }

    public enum EmailType
    {
        Custom = 0,
        Home = 1,
        Work = 2,
        Other = 3,
        Mobile = 4,
    }

    /// <summary>
    /// No member is 0, so default(GroupOption) is not a named option.
    /// </summary>
    public enum GroupOption
    {
        AddGroup = 1,
        UpdateGroup = 2,
        CustomLabel = 3,
    }

    public enum ImType
    {
        Custom = 0,
        AIM = 1,
        WindowsLive = 2,
        Yahoo = 3,
        Skype = 4,
        QQ = 5,
        GooleTalk = 6,
        ICQ = 7,
        Jabber = 8,
        Fetion = 9,
        MSN = 10,
    }

    /// <summary>
    /// There is no 0 member here either, and EndFlag and Repeat are the only negative values, set
    /// apart from the positive entry kinds.
    /// </summary>
    public enum MethodKind
    {
        Email = 1,
        PostalAddress = 2,
        IM = 3,
        NickName = 4,
        Website = 5,
        Note = 6,
        Phone = 7,
        Organization = 8,
        Name = 9,
        Photo = 10,
        GroupMembership = 11,
        People = 12,
        Group = 13,
        Account = 14,
        RawContact = 15,
        EndFlag = -1,
        Repeat = -2,
    }

    /// <summary>
    /// Address kinds take 0 to 3 and the IM services follow from 4, so these values do not line up
    /// with ImType: casting ImType.QQ (5) to MethodType yields WindowsLive (5), so conversions must
    /// go by name.
    /// </summary>
    public enum MethodType
    {
        Home = 1,
        Work = 2,
        Other = 3,
        Custom = 0,
        AIM = 4,
        WindowsLive = 5,
        Yahoo = 6,
        Skype = 7,
        QQ = 8,
        GooleTalk = 9,
        ICQ = 10,
        Jabber = 11,
        Fetion = 12,
        MSN = 13,
    }

    public enum OrgType
    {
        Custom = 0,
        Work = 1,
        Other = 2,
    }

    /// <summary>
    /// Same values as OrgType, declared in a different order, so a cast between the two keeps the
    /// meaning.
    /// </summary>
    public enum OrganizationType
    {
        Work = 1,
        Other = 2,
        Custom = 0,
    }

    public enum PhoneType
    {
        CustomTel = 0,
        HomeTel = 1,
        MobileTel = 2,
        WorkTel = 3,
        WorkFax = 4,
        HomeFax = 5,
        Pager = 6,
        OtherTel = 7,
        CallbackTel = 8,
        CarTel = 9,
        CompanyMain = 10,
        ISDN = 11,
        Main = 12,
        OtherFax = 13,
        Radio = 14,
        Telex = 15,
        TtyTdd = 16,
        WorkMobile = 17,
        WorkPager = 18,
        Assistant = 19,
        MMS = 20,
    }

    public enum SelViewKind
    {
        Phone = 0,
        Mail = 1,
        IM = 2,
        PostAddress = 3,
        Org = 4,
    }
}

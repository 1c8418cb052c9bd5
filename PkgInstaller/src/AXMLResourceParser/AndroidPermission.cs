/*
 * Maps an Android permission name to a display group and a short Chinese description through one
 * string switch in the constructor, then exposes the three values as read-only properties.
 * Matching is exact and case-sensitive, so a name that differs in case or has extra spaces matches
 * no case. A name with no case keeps the field defaults: PermissionGroup.DEFAULT and an empty
 * description. Nothing changes the values after construction.
 */
using System;

namespace AXMLResourceParser
{
    /// <summary>
    /// Every field is written only in the constructor and read through getter-only properties.
    /// </summary>
    public class AndroidPermission
    {
        /// <summary>
        /// Each case sets the group and the description together and ends with break, so the order
        /// of cases has no effect. A name listed twice would not compile, because C# rejects
        /// duplicate case labels.
        /// </summary>
        public AndroidPermission(string key)
        {
            // This is stored before the switch and the switch does not change it, so Key holds the
            // argument as passed, null included. A null key matches no case and leaves the
            // defaults.
            _key = key;
            // The _group and _description initializers below run before this body, even though
            // they are declared after the constructor; that is what gives unmatched names their
            // defaults.
            switch (key)
            {
                //Location  
		        case "android.permission.ACCESS_COARSE_LOCATION":
                    // The four location names share LOCATION. Coarse and fine location differ only
                    // in their description.
                    _group = PermissionGroup.LOCATION;
                    _description = "(基于网络的)粗略位置";
                    break;
		        case "android.permission.ACCESS_FINE_LOCATION":
                    _group = PermissionGroup.LOCATION;
                    _description = "精准的(GPS)位置";
                    break;
		        case "android.permission.ACCESS_LOCATION_EXTRA_COMMANDS":
                    _group = PermissionGroup.LOCATION;
                    _description = "访问额外的位置信息提供程序命令";
                    break;
                case "android.permission.ACCESS_MOCK_LOCATION":
                    _group = PermissionGroup.LOCATION;
                    _description = "使用模拟地点来源进行测试";
                    break;
                //Network
                case "android.permission.ACCESS_NETWORK_STATE":
                    // Reading network or Wi-Fi state goes to NETWORK, while the
                    // CHANGE_NETWORK_STATE, CHANGE_WIFI_STATE and CHANGE_WIFI_MULTICAST_STATE
                    // cases further down go to SYSTEM_TOOLS. The right to read a thing and the
                    // right to change it can therefore land in different groups.
                    _group = PermissionGroup.NETWORK;
                    _description = "查看网络状态";
                    break;   
                case "android.permission.ACCESS_WIFI_STATE":
                    _group = PermissionGroup.NETWORK;
                    _description = "查看Wi-Fi状态";
                    break;

                // account_manag 
                case "android.permission.ACCOUNT_MANAGER":
                    // ACCOUNT_MANAGER, AUTHENTICATE_ACCOUNTS and GET_ACCOUNTS all map to ACCOUNTS,
                    // even though alphabetical order puts other cases between them.
                    _group = PermissionGroup.ACCOUNTS;
                    _description = "管理账户列表";
                    break;       
                case "android.permission.ADD_SYSTEM_SERVICE":
                    // ADD_SYSTEM_SERVICE sits under the account comment only because of its
                    // alphabetical position; it maps to SYSTEM_TOOLS.
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "发布系统级服务";
                    break;         
                case "android.permission.AUTHENTICATE_ACCOUNTS":
                    _group = PermissionGroup.ACCOUNTS;
                    _description = "作为账户身份验证程序";
                    break;         
                case "android.permission.BATTERY_STATS":
                    // BATTERY_STATS is set to DEFAULT explicitly, the same group an unknown name
                    // keeps, so only its non-empty Description tells it apart from an unmatched
                    // name.
                    _group = PermissionGroup.DEFAULT;
                    _description = "修改电池统计信息";
                    break;
                //Bluetooth  
                case "android.permission.BLUETOOTH":
                    // Plain BLUETOOTH counts as NETWORK, whereas BLUETOOTH_ADMIN below is
                    // SYSTEM_TOOLS.
                    _group = PermissionGroup.NETWORK;
                    _description = "创建蓝牙连接";
                    break;          
                case "android.permission.BLUETOOTH_ADMIN":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "蓝牙管理";
                    break;
                case "android.permission.BRICK":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "禁用设备";
                    break;
                //Services that cost you money
                case "android.permission.CALL_PHONE":
                    // COST_MONEY holds the two calling permissions here and SEND_SMS further down.
                    // The other SMS names go to MESSAGES, and PROCESS_OUTGOING_CALLS goes to
                    // PHONE_CALLS.
                    _group = PermissionGroup.COST_MONEY;
                    _description = "拨打电话";
                    break;
                case "android.permission.CALL_PRIVILEGED":
                    _group = PermissionGroup.COST_MONEY;
                    _description = "直接拨打电话号码";
                    break;
                //camera  
                case "android.permission.CAMERA":
                    // HARDWARE_CONTROLS is used for CAMERA, FLASHLIGHT, HARDWARE_TEST,
                    // RECORD_AUDIO and VIBRATE.
                    _group = PermissionGroup.HARDWARE_CONTROLS;
                    _description = "拍照";
                    break;        
                case "android.permission.CHANGE_COMPONENT_ENABLED_STATE":
                    // From here on, most system-level names map to SYSTEM_TOOLS, which has more
                    // cases in this switch than any other group.
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "修改组件状态";
                    break;         
                case "android.permission.CHANGE_CONFIGURATION":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "修改配置";
                    break;          
                case "android.permission.CHANGE_NETWORK_STATE":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "更改网络连接性";
                    break;    
                case "android.permission.CHANGE_WIFI_MULTICAST_STATE":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "允许接收Wi-Fi多播";
                    break;    
                case "android.permission.CHANGE_WIFI_STATE":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "更改Wi-Fi状态";
                    break;   
                case "android.permission.CLEAR_APP_CACHE":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "清除应用程序缓存数据";
                    break;
                case "android.permission.CLEAR_APP_USER_DATA":		
        	        _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "清除应用程序用户设置";
                    break;
                case "android.permission.CONTROL_LOCATION_UPDATES":
                    break;
                case "android.permission.DELETE_CACHE_FILES":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "删除缓存文件";
                    break;        
                case "android.permission.DELETE_PACKAGES":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "删除应用安装包";
                    break;	
                case "android.permission.DEVICE_POWER":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "电源管理";
                    break;			
                //debug  
                case "android.permission.DIAGNOSTIC":
                    // DIAGNOSTIC, DUMP and FACTORY_TEST are debugging-related but have no group of
                    // their own; they fall under SYSTEM_TOOLS.
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "读写诊断资源";
                    break;	
                case "android.permission.DISABLE_KEYGUARD":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "禁用键盘锁";
                    break;	
                case "android.permission.DUMP":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "检索系统服务信息";
                    break;	
                case "android.permission.EXPAND_STATUS_BAR":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "展开状态栏/收拢状态栏";
                    break;	
                case "android.permission.FACTORY_TEST":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "以root用户运行";
                    break;			
                case "android.permission.FLASHLIGHT":
                    _group = PermissionGroup.HARDWARE_CONTROLS;
                    _description = "控制闪光灯";
                    break;	
                case "android.permission.FORCE_BACK":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "允许应用程序强制执行后退操作";
                    break;	
                case "android.permission.GET_ACCOUNTS":
                    _group = PermissionGroup.ACCOUNTS;
                    _description = "获取账户列表";
                    break;	
                case "android.permission.GET_PACKAGE_SIZE":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "获取应用程序占用空间";
                    break;	
                case "android.permission.GET_TASKS":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "获取当前或最近运行任务的信息";
                    break;	
                case "android.permission.GLOBAL_SEARCH":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "允许数据被全局搜索系统访问";
                    break;		
                case "android.permission.HARDWARE_TEST":
                    _group = PermissionGroup.HARDWARE_CONTROLS;
                    _description = "访问硬件设备";
                    break;	
                case "android.permission.INJECT_EVENTS":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "截获用户事件(按键，触摸，轨迹球)";
                    break;	
                case "android.permission.INSTALL_PACKAGES":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "安装应用程序";
                    break;	
                case "android.permission.INTERNET":
                    // INTERNET is NETWORK, together with the two state-reading names and plain
                    // BLUETOOTH.
                    _group = PermissionGroup.NETWORK;
                    _description = "使用网络";
                    break;		
                case "android.permission.KILL_BACKGROUND_PROCESSES":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "终止后台进程";
                    break;	
                case "android.permission.PROCESS_OUTGOING_CALLS":
                    // PROCESS_OUTGOING_CALLS is the only name mapped to PHONE_CALLS.
                    _group = PermissionGroup.PHONE_CALLS;
                    _description = "拦截外拨电话";
                    break;			
                //personal_info 
                case "android.permission.READ_CALENDAR":
                    // Calendar, contacts, bookmarks and owner data map to PERSONAL_INFO for both
                    // the READ_ names here and the WRITE_ names further down, so the read right
                    // and the write right appear in the same group.
                    _group = PermissionGroup.PERSONAL_INFO;
                    _description = "读取日历活动";
                    break;		
                case "android.permission.READ_CONTACTS":
                    _group = PermissionGroup.PERSONAL_INFO;
                    _description = "读取联系人数据";
                    break;	
                case "android.permission.READ_HISTORY_BOOKMARKS":
                    _group = PermissionGroup.PERSONAL_INFO;
                    _description = "读取书签";
                    break;		
                case "android.permission.READ_OWNER_DATA":
                    _group = PermissionGroup.PERSONAL_INFO;
                    _description = "读取所有者信息";
                    break;		
                case "android.permission.READ_SMS":
                    // READ_SMS, RECEIVE_MMS, RECEIVE_SMS, RECEIVE_WAP_PUSH and WRITE_SMS form
                    // MESSAGES.
                    _group = PermissionGroup.MESSAGES;
                    _description = "读取短信或彩信";
                    break;	
                case "android.permission.REBOOT":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "重启手机";
                    break;	
                case "android.permission.RECEIVE_MMS":
                    _group = PermissionGroup.MESSAGES;
                    _description = "接收彩信";
                    break;		
                case "android.permission.RECEIVE_SMS":
                    _group = PermissionGroup.MESSAGES;
                    _description = "接收短信";
                    break;	
                case "android.permission.RECEIVE_WAP_PUSH":
                    _group = PermissionGroup.MESSAGES;
                    _description = "接收WAP";
                    break;	
                case "android.permission.RECORD_AUDIO":
                    _group = PermissionGroup.HARDWARE_CONTROLS;
                    _description = "录制音频";
                    break;		
                case "android.permission.SEND_SMS":
                    // Sending SMS is grouped with calling under COST_MONEY, not with the other SMS
                    // names in MESSAGES.
                    _group = PermissionGroup.COST_MONEY;
                    _description = "发送短信";
                    break;	
                case "android.permission.SET_WALLPAPER":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "设置壁纸";
                    break;	
                case "android.permission.VIBRATE":
                    _group = PermissionGroup.HARDWARE_CONTROLS;
                    _description = "控制振动器";
                    break;		
                case "android.permission.WAKE_LOCK":
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "防止手机休眠";
                    break;	
                // personal_info write
                case "android.permission.WRITE_CALENDAR":
                    _group = PermissionGroup.PERSONAL_INFO;
                    _description = "写入日历活动";
                    break;	
                case "android.permission.WRITE_CONTACTS":
                    _group = PermissionGroup.PERSONAL_INFO;
                    _description = "写入联系人信息";
                    break;		
                case "android.permission.WRITE_HISTORY_BOOKMARKS":
                    _group = PermissionGroup.PERSONAL_INFO;
                    _description = "写入书签";
                    break;	
                case "android.permission.WRITE_OWNER_DATA":
                    _group = PermissionGroup.PERSONAL_INFO;
                    _description = "写入所有者数据";
                    break;	
                // settings debug
                case "android.permission.WRITE_SECURE_SETTINGS":
                    // Both settings-writing names are SYSTEM_TOOLS.
                    _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "写入安全设置";
                    break;	
                case "android.permission.WRITE_SETTINGS":
        	        _group = PermissionGroup.SYSTEM_TOOLS;
                    _description = "写入设置信息";
                    break;

                case "android.permission.WRITE_SMS":
                    _group = PermissionGroup.MESSAGES;
                    _description = "写入短信";
                    break;	
            }
        }
        /// <summary>
        /// The constructor always overwrites _key, so this initializer has no effect on Key.
        /// </summary>
        private String _key = string.Empty;
        /// <summary>
        /// Stays empty for any name without a case.
        /// </summary>
        private String _description = string.Empty;
        private PermissionGroup _group = PermissionGroup.DEFAULT;
        /// <summary>
        /// Returns the name exactly as passed in, with no trimming or case normalization.
        /// </summary>
        public String Key { get { return _key; } }
        public String Description { get { return _description; } }
        /// <summary>
        /// DEFAULT both for BATTERY_STATS and for every name with no case.
        /// </summary>
        public PermissionGroup Group { get { return _group; } }
    }
}

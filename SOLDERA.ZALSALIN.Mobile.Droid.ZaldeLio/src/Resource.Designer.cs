#pragma warning disable 1591

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource {
        
        static Resource() {
            global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
        }
        
        public partial class Animation {
            
            // aapt resource value: 0x7F020000
            public const int fade_out = 2130837504;
            
            // aapt resource value: 0x7F020001
            public const int Left_In = 2130837505;
            
            // aapt resource value: 0x7F020002
            public const int Left_Out = 2130837506;
            
            // aapt resource value: 0x7F020003
            public const int navigation_trans_left_to_right = 2130837507;
            
            // aapt resource value: 0x7F020004
            public const int navigation_trans_right_to_left = 2130837508;
            
            // aapt resource value: 0x7F020005
            public const int slide_in_left = 2130837509;
            
            // aapt resource value: 0x7F020006
            public const int slide_in_right = 2130837510;
            
            // aapt resource value: 0x7F020007
            public const int slide_out_right = 2130837511;
            
            // aapt resource value: 0x7F020008
            public const int tts = 2130837512;
            
            static Animation() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Attribute {
            
            // aapt resource value: 0x7F010000
            public const int scroll = 2130771968;
            
            static Attribute() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Boolean {
            
            static Boolean() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Color {
            
            static Color() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Dimension {
            
            static Dimension() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Drawable {
            
            // aapt resource value: 0x7F060000
            public const int AnimatedSpeakerSound = 2131099648;
            
            // aapt resource value: 0x7F060001
            public const int Back_ZALSALIN = 2131099649;
            
            // aapt resource value: 0x7F060002
            public const int backarrow = 2131099650;
            
            // aapt resource value: 0x7F060003
            public const int close = 2131099651;
            
            // aapt resource value: 0x7F060004
            public const int close3 = 2131099652;
            
            // aapt resource value: 0x7F060005
            public const int defaultnews = 2131099653;
            
            // aapt resource value: 0x7F060006
            public const int IC_NewsDetailPlaceholder = 2131099654;
            
            // aapt resource value: 0x7F060007
            public const int info_image = 2131099655;
            
            // aapt resource value: 0x7F060008
            public const int newspaper = 2131099656;
            
            // aapt resource value: 0x7F060009
            public const int NoImage = 2131099657;
            
            // aapt resource value: 0x7F06000A
            public const int noimages = 2131099658;
            
            // aapt resource value: 0x7F06000B
            public const int speaker = 2131099659;
            
            // aapt resource value: 0x7F06000C
            public const int spkr = 2131099660;
            
            // aapt resource value: 0x7F06000D
            public const int TL_R_Share = 2131099661;
            
            // aapt resource value: 0x7F06000E
            public const int TL_R_TTS_Play = 2131099662;
            
            // aapt resource value: 0x7F06000F
            public const int TTSPlay_animated = 2131099663;
            
            static Drawable() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Id {
            
            // aapt resource value: 0x7F080000
            public const int abouttAppContent = 2131230720;
            
            // aapt resource value: 0x7F080001
            public const int announcementsWebView = 2131230721;
            
            // aapt resource value: 0x7F080002
            public const int badge1TextView = 2131230722;
            
            // aapt resource value: 0x7F080003
            public const int badge2TextView = 2131230723;
            
            // aapt resource value: 0x7F080004
            public const int badge3TextView = 2131230724;
            
            // aapt resource value: 0x7F080005
            public const int badge4TextView = 2131230725;
            
            // aapt resource value: 0x7F080006
            public const int badge5TextView = 2131230726;
            
            // aapt resource value: 0x7F080007
            public const int badgeTextView = 2131230727;
            
            // aapt resource value: 0x7F080008
            public const int bodycontent = 2131230728;
            
            // aapt resource value: 0x7F080009
            public const int buttonFeedback = 2131230729;
            
            // aapt resource value: 0x7F08000A
            public const int buttonFlashBriefing = 2131230730;
            
            // aapt resource value: 0x7F08000B
            public const int buttonNews = 2131230731;
            
            // aapt resource value: 0x7F08000C
            public const int buttonResourceSettings = 2131230732;
            
            // aapt resource value: 0x7F08000D
            public const int buttonSettings = 2131230733;
            
            // aapt resource value: 0x7F08000E
            public const int cell1_Image = 2131230734;
            
            // aapt resource value: 0x7F08000F
            public const int cell1_Image_5col = 2131230735;
            
            // aapt resource value: 0x7F080010
            public const int cell1_Image_7col = 2131230736;
            
            // aapt resource value: 0x7F080011
            public const int cell1_Text = 2131230737;
            
            // aapt resource value: 0x7F080012
            public const int cell1_Text_5col = 2131230738;
            
            // aapt resource value: 0x7F080013
            public const int cell1_Text_7col = 2131230739;
            
            // aapt resource value: 0x7F080014
            public const int cell2_Image = 2131230740;
            
            // aapt resource value: 0x7F080015
            public const int cell2_Image_5col = 2131230741;
            
            // aapt resource value: 0x7F080016
            public const int cell2_Image_7col = 2131230742;
            
            // aapt resource value: 0x7F080017
            public const int cell2_Text = 2131230743;
            
            // aapt resource value: 0x7F080018
            public const int cell2_Text_5col = 2131230744;
            
            // aapt resource value: 0x7F080019
            public const int cell2_Text_7col = 2131230745;
            
            // aapt resource value: 0x7F08001A
            public const int cell3_Image = 2131230746;
            
            // aapt resource value: 0x7F08001B
            public const int cell3_Image_5col = 2131230747;
            
            // aapt resource value: 0x7F08001C
            public const int cell3_Image_7col = 2131230748;
            
            // aapt resource value: 0x7F08001D
            public const int cell3_Text = 2131230749;
            
            // aapt resource value: 0x7F08001E
            public const int cell3_Text_5col = 2131230750;
            
            // aapt resource value: 0x7F08001F
            public const int cell3_Text_7col = 2131230751;
            
            // aapt resource value: 0x7F080020
            public const int cell4_Image_5col = 2131230752;
            
            // aapt resource value: 0x7F080021
            public const int cell4_Image_7col = 2131230753;
            
            // aapt resource value: 0x7F080022
            public const int cell4_Text_5col = 2131230754;
            
            // aapt resource value: 0x7F080023
            public const int cell4_Text_7col = 2131230755;
            
            // aapt resource value: 0x7F080024
            public const int cell5_Image_5col = 2131230756;
            
            // aapt resource value: 0x7F080025
            public const int cell5_Image_7col = 2131230757;
            
            // aapt resource value: 0x7F080026
            public const int cell5_Text_5col = 2131230758;
            
            // aapt resource value: 0x7F080027
            public const int cell5_Text_7col = 2131230759;
            
            // aapt resource value: 0x7F080028
            public const int cell6_Image_7col = 2131230760;
            
            // aapt resource value: 0x7F080029
            public const int cell6_Text_7col = 2131230761;
            
            // aapt resource value: 0x7F08002A
            public const int cell7_Image_7col = 2131230762;
            
            // aapt resource value: 0x7F08002B
            public const int cell7_Text_7col = 2131230763;
            
            // aapt resource value: 0x7F08002C
            public const int customInfoWindowImageSnippet = 2131230764;
            
            // aapt resource value: 0x7F08002D
            public const int customInfoWindowSnippet = 2131230765;
            
            // aapt resource value: 0x7F08002E
            public const int customInfoWindowTitle = 2131230766;
            
            // aapt resource value: 0x7F08002F
            public const int Description = 2131230767;
            
            // aapt resource value: 0x7F080030
            public const int detail1TextView = 2131230768;
            
            // aapt resource value: 0x7F080031
            public const int detail2TextView = 2131230769;
            
            // aapt resource value: 0x7F080032
            public const int detail3TextView = 2131230770;
            
            // aapt resource value: 0x7F080033
            public const int detail4TextView = 2131230771;
            
            // aapt resource value: 0x7F080034
            public const int detail5TextView = 2131230772;
            
            // aapt resource value: 0x7F080035
            public const int detailTextView = 2131230773;
            
            // aapt resource value: 0x7F080038
            public const int homeStatusLayout = 2131230776;
            
            // aapt resource value: 0x7F080039
            public const int ImageView = 2131230777;
            
            // aapt resource value: 0x7F08003A
            public const int imgbannerimage = 2131230778;
            
            // aapt resource value: 0x7F08003B
            public const int imgView_doubleView_news = 2131230779;
            
            // aapt resource value: 0x7F08003C
            public const int imgView_doubleView_news_second = 2131230780;
            
            // aapt resource value: 0x7F08003D
            public const int imgView_newsImage = 2131230781;
            
            // aapt resource value: 0x7F08003E
            public const int imgView_newsImage_second = 2131230782;
            
            // aapt resource value: 0x7F08003F
            public const int imgView_newsImage_three = 2131230783;
            
            // aapt resource value: 0x7F080040
            public const int imgView_singleView_news = 2131230784;
            
            // aapt resource value: 0x7F080041
            public const int listViewItems = 2131230785;
            
            // aapt resource value: 0x7F080042
            public const int listViewTitle = 2131230786;
            
            // aapt resource value: 0x7F080043
            public const int mapsListView = 2131230787;
            
            // aapt resource value: 0x7F080044
            public const int mapsTitle = 2131230788;
            
            // aapt resource value: 0x7F080045
            public const int mapView = 2131230789;
            
            // aapt resource value: 0x7F080046
            public const int Name = 2131230790;
            
            // aapt resource value: 0x7F080047
            public const int ncardView = 2131230791;
            
            // aapt resource value: 0x7F080048
            public const int news1ImageView = 2131230792;
            
            // aapt resource value: 0x7F080049
            public const int news2ImageView = 2131230793;
            
            // aapt resource value: 0x7F08004A
            public const int news3ImageView = 2131230794;
            
            // aapt resource value: 0x7F08004B
            public const int news4ImageView = 2131230795;
            
            // aapt resource value: 0x7F08004C
            public const int news5ImageView = 2131230796;
            
            // aapt resource value: 0x7F08004D
            public const int newsFragmentContainer = 2131230797;
            
            // aapt resource value: 0x7F08004E
            public const int newsImageView = 2131230798;
            
            // aapt resource value: 0x7F08004F
            public const int newsListView = 2131230799;
            
            // aapt resource value: 0x7F080050
            public const int newsRelLytSettings = 2131230800;
            
            // aapt resource value: 0x7F080051
            public const int newsSettingsButton = 2131230801;
            
            // aapt resource value: 0x7F080052
            public const int NewsSettingsSwitch = 2131230802;
            
            // aapt resource value: 0x7F080053
            public const int newsTabs = 2131230803;
            
            // aapt resource value: 0x7F080054
            public const int nextEventDate = 2131230804;
            
            // aapt resource value: 0x7F080055
            public const int nextEventLocation = 2131230805;
            
            // aapt resource value: 0x7F080056
            public const int nextEventTitle = 2131230806;
            
            // aapt resource value: 0x7F080057
            public const int nimage1CardView = 2131230807;
            
            // aapt resource value: 0x7F080058
            public const int nimage2CardView = 2131230808;
            
            // aapt resource value: 0x7F080059
            public const int nimage3CardView = 2131230809;
            
            // aapt resource value: 0x7F08005A
            public const int nimage4CardView = 2131230810;
            
            // aapt resource value: 0x7F08005B
            public const int nimageCardView = 2131230811;
            
            // aapt resource value: 0x7F08005C
            public const int PublishDate = 2131230812;
            
            // aapt resource value: 0x7F08005D
            public const int publishDate1TextView = 2131230813;
            
            // aapt resource value: 0x7F08005E
            public const int publishDate2TextView = 2131230814;
            
            // aapt resource value: 0x7F08005F
            public const int publishDate3TextView = 2131230815;
            
            // aapt resource value: 0x7F080060
            public const int publishDate4TextView = 2131230816;
            
            // aapt resource value: 0x7F080061
            public const int publishDate5TextView = 2131230817;
            
            // aapt resource value: 0x7F080062
            public const int publishDateTextView = 2131230818;
            
            // aapt resource value: 0x7F080063
            public const int readIner = 2131230819;
            
            // aapt resource value: 0x7F080064
            public const int relativeLayout1 = 2131230820;
            
            // aapt resource value: 0x7F080065
            public const int relativeLayout2 = 2131230821;
            
            // aapt resource value: 0x7F080066
            public const int relativeLayoutAboutThisApp = 2131230822;
            
            // aapt resource value: 0x7F080067
            public const int relativeLayoutSubmitFeedbackContent = 2131230823;
            
            // aapt resource value: 0x7F080068
            public const int resourceListView = 2131230824;
            
            // aapt resource value: 0x7F080069
            public const int rowTitle = 2131230825;
            
            // aapt resource value: 0x7F08006A
            public const int syncProgressText = 2131230826;
            
            // aapt resource value: 0x7F08006C
            public const int textViewVersion = 2131230828;
            
            // aapt resource value: 0x7F08006D
            public const int Title = 2131230829;
            
            // aapt resource value: 0x7F08006E
            public const int title1TextView = 2131230830;
            
            // aapt resource value: 0x7F08006F
            public const int title2TextView = 2131230831;
            
            // aapt resource value: 0x7F080070
            public const int title3TextView = 2131230832;
            
            // aapt resource value: 0x7F080071
            public const int title4TextView = 2131230833;
            
            // aapt resource value: 0x7F080072
            public const int title5TextView = 2131230834;
            
            // aapt resource value: 0x7F080073
            public const int titleTextView = 2131230835;
            
            // aapt resource value: 0x7F080074
            public const int txt_DoubleView_lastModifiedDate = 2131230836;
            
            // aapt resource value: 0x7F080075
            public const int txt_DoubleView_lastModifiedDate_second = 2131230837;
            
            // aapt resource value: 0x7F080076
            public const int txt_DoubleView_onlineNewsSource = 2131230838;
            
            // aapt resource value: 0x7F080077
            public const int txt_DoubleView_onlineNewsSource_second = 2131230839;
            
            // aapt resource value: 0x7F080078
            public const int txt_doubleView_title = 2131230840;
            
            // aapt resource value: 0x7F080079
            public const int txt_doubleView_title_second = 2131230841;
            
            // aapt resource value: 0x7F08007A
            public const int txt_singleView_lastModifiedDate = 2131230842;
            
            // aapt resource value: 0x7F08007B
            public const int txt_singleView_onlineNewsSource = 2131230843;
            
            // aapt resource value: 0x7F08007C
            public const int txt_singleView_title = 2131230844;
            
            // aapt resource value: 0x7F08007D
            public const int txt_tripleView_lastModifiedDate = 2131230845;
            
            // aapt resource value: 0x7F08007E
            public const int txt_tripleView_lastModifiedDate_second = 2131230846;
            
            // aapt resource value: 0x7F08007F
            public const int txt_tripleView_lastModifiedDate_three = 2131230847;
            
            // aapt resource value: 0x7F080080
            public const int txt_tripleView_onlineNewsSource = 2131230848;
            
            // aapt resource value: 0x7F080081
            public const int txt_tripleView_onlineNewsSource_second = 2131230849;
            
            // aapt resource value: 0x7F080082
            public const int txt_tripleView_onlineNewsSource_three = 2131230850;
            
            // aapt resource value: 0x7F080083
            public const int txt_tripleView_title = 2131230851;
            
            // aapt resource value: 0x7F080084
            public const int txt_tripleView_title_second = 2131230852;
            
            // aapt resource value: 0x7F080085
            public const int txt_tripleView_title_three = 2131230853;
            
            // aapt resource value: 0x7F080086
            public const int txtauthor = 2131230854;
            
            // aapt resource value: 0x7F080087
            public const int txttitle = 2131230855;
            
            // aapt resource value: 0x7F080088
            public const int view_singleView_rdngArrow = 2131230856;
            
            // aapt resource value: 0x7F080089
            public const int view_singleView_rdngArrow_sml = 2131230857;
            
            // aapt resource value: 0x7F08008A
            public const int webviewAboutApp = 2131230858;
            
            // aapt resource value: 0x7F08008B
            public const int WebViewLayout = 2131230859;
            
            // aapt resource value: 0x7F08008C
            public const int zalsalinWebView = 2131230860;
            
            static Id() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Integer {
            
            static Integer() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Layout {
            
            // aapt resource value: 0x7F0A0000
            public const int AboutThisAppActivity = 2131361792;
            
            // aapt resource value: 0x7F0A0001
            public const int AppFeedbackActivity = 2131361793;
            
            // aapt resource value: 0x7F0A0002
            public const int CellNewsDoubleCellWithImage = 2131361794;
            
            // aapt resource value: 0x7F0A0003
            public const int CellNewsSingleCellWithImage = 2131361795;
            
            // aapt resource value: 0x7F0A0004
            public const int CellNewsTripleCellWithImage = 2131361796;
            
            // aapt resource value: 0x7F0A0005
            public const int DetailView = 2131361797;
            
            // aapt resource value: 0x7F0A0006
            public const int eventswebfragment = 2131361798;
            
            // aapt resource value: 0x7F0A0007
            public const int FlashBriefingActivity = 2131361799;
            
            // aapt resource value: 0x7F0A0008
            public const int GroupCellLayoutView = 2131361800;
            
            // aapt resource value: 0x7F0A0009
            public const int HomeActivity = 2131361801;
            
            // aapt resource value: 0x7F0A000A
            public const int InitialDataSyncActivity = 2131361802;
            
            // aapt resource value: 0x7F0A000B
            public const int ListRow = 2131361803;
            
            // aapt resource value: 0x7F0A000C
            public const int ListViewActivity = 2131361804;
            
            // aapt resource value: 0x7F0A000D
            public const int MapsListViewActivity = 2131361805;
            
            // aapt resource value: 0x7F0A000E
            public const int MeltwaterFeedDoubleView = 2131361806;
            
            // aapt resource value: 0x7F0A000F
            public const int MeltwaterFeedTripleView = 2131361807;
            
            // aapt resource value: 0x7F0A0010
            public const int MeltwaterSingleView = 2131361808;
            
            // aapt resource value: 0x7F0A0011
            public const int NewsDetailView = 2131361809;
            
            // aapt resource value: 0x7F0A0012
            public const int NewsListActivity = 2131361810;
            
            // aapt resource value: 0x7F0A0013
            public const int newsLytSettings = 2131361811;
            
            // aapt resource value: 0x7F0A0014
            public const int NewsRowview = 2131361812;
            
            // aapt resource value: 0x7F0A0015
            public const int popup_style_os = 2131361813;
            
            // aapt resource value: 0x7F0A0016
            public const int resourcelist_3column_item = 2131361814;
            
            // aapt resource value: 0x7F0A0017
            public const int resourcelist_5column_item = 2131361815;
            
            // aapt resource value: 0x7F0A0018
            public const int resourcelist_7column_item = 2131361816;
            
            // aapt resource value: 0x7F0A0019
            public const int Webview = 2131361817;
            
            static Layout() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Mipmap {
            
            // aapt resource value: 0x7F0700CE
            public const int closed = 2131165390;
            
            // aapt resource value: 0x7F0700CD
            public const int fully_operational = 2131165389;
            
            // aapt resource value: 0x7F070000
            public const int icon_transparent = 2131165184;
            
            // aapt resource value: 0x7F0700CF
            public const int restricted_operation = 2131165391;
            
            // aapt resource value: 0x7F070001
            public const int speaker = 2131165185;
            
            static Mipmap() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class String {
            
            static String() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Style {
            
            // aapt resource value: 0x7F0B0000
            public const int ZALSALINTheme = 2131427328;
            
            // aapt resource value: 0x7F0B0001
            public const int ZaldeLioCompactTheme = 2131427329;
            
            static Style() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Xml {
            
            static Xml() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
    }
}
#pragma warning restore 1591

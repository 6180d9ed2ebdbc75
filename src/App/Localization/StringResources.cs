namespace App.Localization {
    using System.Globalization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class StringResources {
        private static global::System.Resources.ResourceManager resourceManager;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal StringResources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceManager, null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringTable.Get(45311), typeof(StringResources).Assembly);
                    resourceManager = temp;
                }
                return resourceManager;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string A_new_version_has_been_released__Press_the_OK_button_to_download_the_new_version {
            get {
                return ResourceManager.GetString(StringTable.Get(45382), resourceCulture);
            }
        }
        internal static string A_new_version_has_been_released__Would_you_like_to_download_it_now__ {
            get {
                return ResourceManager.GetString(StringTable.Get(45544), resourceCulture);
            }
        }
        internal static string Add_new_search_item_to_project {
            get {
                return ResourceManager.GetString(StringTable.Get(45198), resourceCulture);
            }
        }
        internal static string An_error_occured__ {
            get {
                return ResourceManager.GetString(StringTable.Get(45682), resourceCulture);
            }
        }
        internal static string Another_Profile_already_exists_with_the_same_Name__ {
            get {
                return ResourceManager.GetString(StringTable.Get(30075), resourceCulture);
            }
        }
        internal static string Are_you_sure_that_you_want_to_Delete_this_Profile__ {
            get {
                return ResourceManager.GetString(StringTable.Get(28736), resourceCulture);
            }
        }
        internal static string Attendere_prego {
            get {
                return ResourceManager.GetString(StringTable.Get(31152), resourceCulture);
            }
        }
        internal static string Audio_Applications {
            get {
                return ResourceManager.GetString(StringTable.Get(989), resourceCulture);
            }
        }
        internal static string Bitte_warten {
            get {
                return ResourceManager.GetString(StringTable.Get(31055), resourceCulture);
            }
        }
        internal static string Business_Version___Licensed {
            get {
                return ResourceManager.GetString(StringTable.Get(12913), resourceCulture);
            }
        }
        internal static string Change_PDF_Properties {
            get {
                return ResourceManager.GetString(StringTable.Get(45719), resourceCulture);
            }
        }
        internal static string Colon____ {
            get {
                return ResourceManager.GetString(StringTable.Get(18258), resourceCulture);
            }
        }
        internal static string Comma____ {
            get {
                return ResourceManager.GetString(StringTable.Get(18189), resourceCulture);
            }
        }
        internal static string Continue_activated_search_ {
            get {
                return ResourceManager.GetString(StringTable.Get(37612), resourceCulture);
            }
        }
        internal static string Cut_Video {
            get {
                return ResourceManager.GetString(StringTable.Get(45762), resourceCulture);
            }
        }
        internal static string Delete_Profile__ {
            get {
                return ResourceManager.GetString(StringTable.Get(28839), resourceCulture);
            }
        }
        internal static string Desktop_Applications {
            get {
                return ResourceManager.GetString(StringTable.Get(1309), resourceCulture);
            }
        }
        internal static string Direct_search_started {
            get {
                return ResourceManager.GetString(StringTable.Get(37552), resourceCulture);
            }
        }
        internal static string Do_Nothing {
            get {
                return ResourceManager.GetString(StringTable.Get(21854), resourceCulture);
            }
        }
        internal static string Download_new_version__ {
            get {
                return ResourceManager.GetString(StringTable.Get(45781), resourceCulture);
            }
        }
        internal static string Drag_and_Drop_one_or_more_Videos_Here__ {
            get {
                return ResourceManager.GetString(StringTable.Get(21875), resourceCulture);
            }
        }
        internal static string Drag_and_Drop_Video_Here__ {
            get {
                return ResourceManager.GetString(StringTable.Get(45826), resourceCulture);
            }
        }
        internal static string Duration {
            get {
                return ResourceManager.GetString(StringTable.Get(21216), resourceCulture);
            }
        }
        internal static string Edit_belbenex_Project {
            get {
                return ResourceManager.GetString(StringTable.Get(45259), resourceCulture);
            }
        }
        internal static string End_Time {
            get {
                return ResourceManager.GetString(StringTable.Get(21199), resourceCulture);
            }
        }
        internal static string End_Time_should_be_greater_than_Start_Time__ {
            get {
                return ResourceManager.GetString(StringTable.Get(36560), resourceCulture);
            }
        }
        internal static string Erroneous_search_2 {
            get {
                return ResourceManager.GetString(StringTable.Get(37713), resourceCulture);
            }
        }
        internal static string Error___Not_valid_Video_File__ {
            get {
                return ResourceManager.GetString(StringTable.Get(14523), resourceCulture);
            }
        }
        internal static string Error___Output_Video_File_does_not_have_a_valid_Filename__ {
            get {
                return ResourceManager.GetString(StringTable.Get(14611), resourceCulture);
            }
        }
        internal static string Error___Video_File_does_not_exist___ {
            get {
                return ResourceManager.GetString(StringTable.Get(14412), resourceCulture);
            }
        }
        internal static string Error__Could_not_Add_Video_to_list {
            get {
                return ResourceManager.GetString(StringTable.Get(45879), resourceCulture);
            }
        }
        internal static string Error__Could_not_create_Output_Join_File_Directory__ {
            get {
                return ResourceManager.GetString(StringTable.Get(22713), resourceCulture);
            }
        }
        internal static string Error__Could_not_Delete_File {
            get {
                return ResourceManager.GetString(StringTable.Get(23004), resourceCulture);
            }
        }
        internal static string Error__Could_not_find_the_settings_of_the_selected_Profile__ {
            get {
                return ResourceManager.GetString(StringTable.Get(29884), resourceCulture);
            }
        }
        internal static string Error__Could_not_load_Video_Encoding_Options_File__ {
            get {
                return ResourceManager.GetString(StringTable.Get(28421), resourceCulture);
            }
        }
        internal static string Error__Could_not_read_valid_Profiles_File__ {
            get {
                return ResourceManager.GetString(StringTable.Get(27889), resourceCulture);
            }
        }
        internal static string Error__Could_not_Save_Profiles_Settings_File__ {
            get {
                return ResourceManager.GetString(StringTable.Get(30433), resourceCulture);
            }
        }
        internal static string Error__Could_not_send_Questionnaire__ {
            get {
                return ResourceManager.GetString(StringTable.Get(35576), resourceCulture);
            }
        }
        internal static string Error_1 {
            get {
                return ResourceManager.GetString(StringTable.Get(575), resourceCulture);
            }
        }
        internal static string Error_12 {
            get {
                return ResourceManager.GetString(StringTable.Get(37595), resourceCulture);
            }
        }
        internal static string Error_4 {
            get {
                return ResourceManager.GetString(StringTable.Get(788), resourceCulture);
            }
        }
        internal static string Error_Could_not_change_Language__ {
            get {
                return ResourceManager.GetString(StringTable.Get(18914), resourceCulture);
            }
        }
        internal static string Error_could_not_find_Duration_of_Media_File__ {
            get {
                return ResourceManager.GetString(StringTable.Get(12604), resourceCulture);
            }
        }
        internal static string Error_could_not_get_Info_for_Video__ {
            get {
                return ResourceManager.GetString(StringTable.Get(12451), resourceCulture);
            }
        }
        internal static string Error_could_not_set_Value__ {
            get {
                return ResourceManager.GetString(StringTable.Get(36505), resourceCulture);
            }
        }
        internal static string Error_during_search_startup {
            get {
                return ResourceManager.GetString(StringTable.Get(45948), resourceCulture);
            }
        }
        internal static string Exit_Application {
            get {
                return ResourceManager.GetString(StringTable.Get(21780), resourceCulture);
            }
        }
        internal static string Explore_Output_Video {
            get {
                return ResourceManager.GetString(StringTable.Get(21813), resourceCulture);
            }
        }
        internal static string File_does_not_exist__ {
            get {
                return ResourceManager.GetString(StringTable.Get(15159), resourceCulture);
            }
        }
        internal static string File_Management_Applications {
            get {
                return ResourceManager.GetString(StringTable.Get(1096), resourceCulture);
            }
        }
        internal static string Flip_Both {
            get {
                return ResourceManager.GetString(StringTable.Get(46003), resourceCulture);
            }
        }
        internal static string Flip_Horizontally {
            get {
                return ResourceManager.GetString(StringTable.Get(14081), resourceCulture);
            }
        }
        internal static string Flip_Vertically {
            get {
                return ResourceManager.GetString(StringTable.Get(14050), resourceCulture);
            }
        }
        internal static string For_more_accurate_cutting__please_select_a_Specific_Output_Format_and_do_not_just_select_to_keep_the_same_format {
            get {
                return ResourceManager.GetString(StringTable.Get(46022), resourceCulture);
            }
        }
        internal static string From_Time {
            get {
                return ResourceManager.GetString(StringTable.Get(14295), resourceCulture);
            }
        }
        internal static string Graphics_Applications {
            get {
                return ResourceManager.GetString(StringTable.Get(1266), resourceCulture);
            }
        }
        internal static string Great_application_for_rotating__flipping_and_fixing_Videos__ {
            get {
                return ResourceManager.GetString(StringTable.Get(40329), resourceCulture);
            }
        }
        internal static string Hibernate {
            get {
                return ResourceManager.GetString(StringTable.Get(21700), resourceCulture);
            }
        }
        internal static string Import_search_result {
            get {
                return ResourceManager.GetString(StringTable.Get(628), resourceCulture);
            }
        }
        internal static string Init_Project {
            get {
                return ResourceManager.GetString(StringTable.Get(39665), resourceCulture);
            }
        }
        internal static string Invalid_Output_Folder__ {
            get {
                return ResourceManager.GetString(StringTable.Get(27029), resourceCulture);
            }
        }
        internal static string Join_process_stopped__ {
            get {
                return ResourceManager.GetString(StringTable.Get(46248), resourceCulture);
            }
        }
        internal static string Keep_same_Format_as_Source {
            get {
                return ResourceManager.GetString(StringTable.Get(46293), resourceCulture);
            }
        }
        internal static string Lock_Workstation {
            get {
                return ResourceManager.GetString(StringTable.Get(21732), resourceCulture);
            }
        }
        internal static string Logoff {
            get {
                return ResourceManager.GetString(StringTable.Get(21719), resourceCulture);
            }
        }
        internal static string MessageTitle {
            get {
                return ResourceManager.GetString(StringTable.Get(49), resourceCulture);
            }
        }
        internal static string MessageTitle7 {
            get {
                return ResourceManager.GetString(StringTable.Get(37453), resourceCulture);
            }
        }
        internal static string MessageTitle8 {
            get {
                return ResourceManager.GetString(StringTable.Get(37261), resourceCulture);
            }
        }
        internal static string No_Flip {
            get {
                return ResourceManager.GetString(StringTable.Get(14116), resourceCulture);
            }
        }
        internal static string No_Rotation {
            get {
                return ResourceManager.GetString(StringTable.Get(14027), resourceCulture);
            }
        }
        internal static string Operation_Cancelled__ {
            get {
                return ResourceManager.GetString(StringTable.Get(11539), resourceCulture);
            }
        }
        internal static string Operation_completed_successfully__ {
            get {
                return ResourceManager.GetString(StringTable.Get(11649), resourceCulture);
            }
        }
        internal static string Operation_completed_with_Errors__ {
            get {
                return ResourceManager.GetString(StringTable.Get(11582), resourceCulture);
            }
        }
        internal static string Operation_Skipped_because_of_Output_Filename_ {
            get {
                return ResourceManager.GetString(StringTable.Get(22622), resourceCulture);
            }
        }
        internal static string Other {
            get {
                return ResourceManager.GetString(StringTable.Get(18296), resourceCulture);
            }
        }
        internal static string Other_Applications {
            get {
                return ResourceManager.GetString(StringTable.Get(1350), resourceCulture);
            }
        }
        internal static string Pause {
            get {
                return ResourceManager.GetString(StringTable.Get(22606), resourceCulture);
            }
        }
        internal static string PDF_Applications {
            get {
                return ResourceManager.GetString(StringTable.Get(1063), resourceCulture);
            }
        }
        internal static string Personal_EDU_Version___Licensed {
            get {
                return ResourceManager.GetString(StringTable.Get(12968), resourceCulture);
            }
        }
        internal static string Play_Converted {
            get {
                return ResourceManager.GetString(StringTable.Get(22488), resourceCulture);
            }
        }
        internal static string Play_Original {
            get {
                return ResourceManager.GetString(StringTable.Get(22432), resourceCulture);
            }
        }
        internal static string Please_add_a_Video_File_first__ {
            get {
                return ResourceManager.GetString(StringTable.Get(26889), resourceCulture);
            }
        }
        internal static string Please_enter_only_Letters_and_Numbers_for_the_Profile_Category__ {
            get {
                return ResourceManager.GetString(StringTable.Get(46346), resourceCulture);
            }
        }
        internal static string Please_enter_only_Letters_and_Numbers_for_the_Profile_Name__ {
            get {
                return ResourceManager.GetString(StringTable.Get(46476), resourceCulture);
            }
        }
        internal static string Please_fill_out_the_Questionnaire__ {
            get {
                return ResourceManager.GetString(StringTable.Get(35231), resourceCulture);
            }
        }
        internal static string Please_open_a_Media_File_first__ {
            get {
                return ResourceManager.GetString(StringTable.Get(11129), resourceCulture);
            }
        }
        internal static string Please_select_a_Profile_first__ {
            get {
                return ResourceManager.GetString(StringTable.Get(28256), resourceCulture);
            }
        }
        internal static string Please_Select_some_Rows_first__ {
            get {
                return ResourceManager.GetString(StringTable.Get(15039), resourceCulture);
            }
        }
        internal static string Please_specify_a_CSV_File__ {
            get {
                return ResourceManager.GetString(StringTable.Get(17951), resourceCulture);
            }
        }
        internal static string Please_specify_a_Profile_Category__ {
            get {
                return ResourceManager.GetString(StringTable.Get(30326), resourceCulture);
            }
        }
        internal static string Please_specify_a_Profile_Label__ {
            get {
                return ResourceManager.GetString(StringTable.Get(30178), resourceCulture);
            }
        }
        internal static string Please_specify_a_Profile_Name__ {
            get {
                return ResourceManager.GetString(StringTable.Get(30012), resourceCulture);
            }
        }
        internal static string Please_specify_a_valid_CSV_FIle__ {
            get {
                return ResourceManager.GetString(StringTable.Get(18006), resourceCulture);
            }
        }
        internal static string Please_specify_a_valid_Delimiter__ {
            get {
                return ResourceManager.GetString(StringTable.Get(18073), resourceCulture);
            }
        }
        internal static string Please_specify_a_valid_Excel_FIle__ {
            get {
                return ResourceManager.GetString(StringTable.Get(18725), resourceCulture);
            }
        }
        internal static string Please_specify_a_valid_Output_Folder__ {
            get {
                return ResourceManager.GetString(StringTable.Get(26952), resourceCulture);
            }
        }
        internal static string Please_specify_a_valid_Output_Video_Column__ {
            get {
                return ResourceManager.GetString(StringTable.Get(46597), resourceCulture);
            }
        }
        internal static string Please_specify_an_Excel_File__ {
            get {
                return ResourceManager.GetString(StringTable.Get(18664), resourceCulture);
            }
        }
        internal static string Please_specify_an_Output_File_Extension__ {
            get {
                return ResourceManager.GetString(StringTable.Get(30243), resourceCulture);
            }
        }
        internal static string Please_specify_Default_Output_Format_to_do_Batch_Rotate_and_Flip {
            get {
                return ResourceManager.GetString(StringTable.Get(29754), resourceCulture);
            }
        }
        internal static string Please_wait {
            get {
                return ResourceManager.GetString(StringTable.Get(30991), resourceCulture);
            }
        }
        internal static string Por_favor_aguarde {
            get {
                return ResourceManager.GetString(StringTable.Get(31080), resourceCulture);
            }
        }
        internal static string Por_favor_espere {
            get {
                return ResourceManager.GetString(StringTable.Get(31022), resourceCulture);
            }
        }
        internal static string Preview {
            get {
                return ResourceManager.GetString(StringTable.Get(17936), resourceCulture);
            }
        }
        internal static string Recent_Profiles {
            get {
                return ResourceManager.GetString(StringTable.Get(27987), resourceCulture);
            }
        }
        internal static string Renamed_File_already_exists__ {
            get {
                return ResourceManager.GetString(StringTable.Get(27624), resourceCulture);
            }
        }
        internal static string Replace_string_process_started {
            get {
                return ResourceManager.GetString(StringTable.Get(46686), resourceCulture);
            }
        }
        internal static string Restart {
            get {
                return ResourceManager.GetString(StringTable.Get(21765), resourceCulture);
            }
        }
        internal static string Resume {
            get {
                return ResourceManager.GetString(StringTable.Get(22593), resourceCulture);
            }
        }
        internal static string Rotate_180 {
            get {
                return ResourceManager.GetString(StringTable.Get(14006), resourceCulture);
            }
        }
        internal static string Rotate_Clockw__90 {
            get {
                return ResourceManager.GetString(StringTable.Get(13922), resourceCulture);
            }
        }
        internal static string Rotate_Counterclockw__90 {
            get {
                return ResourceManager.GetString(StringTable.Get(13957), resourceCulture);
            }
        }
        internal static string Rotated_Video_was_produced_but_operation_was_completed_with_Errors__ {
            get {
                return ResourceManager.GetString(StringTable.Get(23066), resourceCulture);
            }
        }
        internal static string Same_as_Video_Folder {
            get {
                return ResourceManager.GetString(StringTable.Get(26848), resourceCulture);
            }
        }
        internal static string Search_duration_process {
            get {
                return ResourceManager.GetString(StringTable.Get(37505), resourceCulture);
            }
        }
        internal static string Semicolon____ {
            get {
                return ResourceManager.GetString(StringTable.Get(18231), resourceCulture);
            }
        }
        internal static string Shutdown {
            get {
                return ResourceManager.GetString(StringTable.Get(21672), resourceCulture);
            }
        }
        internal static string Sleep {
            get {
                return ResourceManager.GetString(StringTable.Get(21689), resourceCulture);
            }
        }
        internal static string Space____ {
            get {
                return ResourceManager.GetString(StringTable.Get(18277), resourceCulture);
            }
        }
        internal static string Start_Time {
            get {
                return ResourceManager.GetString(StringTable.Get(21171), resourceCulture);
            }
        }
        internal static string Start_Time_should_be_less_than_End_Time__ {
            get {
                return ResourceManager.GetString(StringTable.Get(36343), resourceCulture);
            }
        }
        internal static string Stop_Converted {
            get {
                return ResourceManager.GetString(StringTable.Get(22459), resourceCulture);
            }
        }
        internal static string Stop_Original {
            get {
                return ResourceManager.GetString(StringTable.Get(22405), resourceCulture);
            }
        }
        internal static string System_Utilities {
            get {
                return ResourceManager.GetString(StringTable.Get(1153), resourceCulture);
            }
        }
        internal static string Tab________ {
            get {
                return ResourceManager.GetString(StringTable.Get(18208), resourceCulture);
            }
        }
        internal static string The_selected_Start_Time_exceeds_End_Time__ {
            get {
                return ResourceManager.GetString(StringTable.Get(11194), resourceCulture);
            }
        }
        internal static string The_Value_exceeds_Video_File_Duration__ {
            get {
                return ResourceManager.GetString(StringTable.Get(36426), resourceCulture);
            }
        }
        internal static string This_is_the_latest_version__ {
            get {
                return ResourceManager.GetString(StringTable.Get(46747), resourceCulture);
            }
        }
        internal static string To_Time {
            get {
                return ResourceManager.GetString(StringTable.Get(14333), resourceCulture);
            }
        }
        internal static string Tral_Version___Unlicensed {
            get {
                return ResourceManager.GetString(StringTable.Get(46804), resourceCulture);
            }
        }
        internal static string Uniform_process {
            get {
                return ResourceManager.GetString(StringTable.Get(37365), resourceCulture);
            }
        }
        internal static string Unspecified_Error {
            get {
                return ResourceManager.GetString(StringTable.Get(10346), resourceCulture);
            }
        }
        internal static string Veuillez_patienter {
            get {
                return ResourceManager.GetString(StringTable.Get(31115), resourceCulture);
            }
        }
        internal static string Video_Applications {
            get {
                return ResourceManager.GetString(StringTable.Get(1026), resourceCulture);
            }
        }
        internal static string Videos {
            get {
                return ResourceManager.GetString(StringTable.Get(15146), resourceCulture);
            }
        }
        internal static string Webdesign_Applications {
            get {
                return ResourceManager.GetString(StringTable.Get(1221), resourceCulture);
            }
        }
        internal static string You_have_to_set_a_specific_Output_Format_if_you_have_more_than_1_cuts__ {
            get {
                return ResourceManager.GetString(StringTable.Get(46855), resourceCulture);
            }
        }
        internal static string Your_trial_period_of_the_application_has_expired___Please_Click_on_the_Buy_Button_to_Buy_the_Application__ {
            get {
                return ResourceManager.GetString(StringTable.Get(31292), resourceCulture);
            }
        }
        internal static string Αλλαγή_Ονόματος {
            get {
                return ResourceManager.GetString(StringTable.Get(318), resourceCulture);
            }
        }
        internal static string Αλλαγή_στοιχείων_εικόνας {
            get {
                return ResourceManager.GetString(StringTable.Get(31527), resourceCulture);
            }
        }
        internal static string Αλλαγή_Φίλτρου_Εικόνας {
            get {
                return ResourceManager.GetString(StringTable.Get(186), resourceCulture);
            }
        }
        internal static string Ανανέωση_Εικόνας {
            get {
                return ResourceManager.GetString(StringTable.Get(37309), resourceCulture);
            }
        }
        internal static string Εισαγωγή_Εικόνας {
            get {
                return ResourceManager.GetString(StringTable.Get(386), resourceCulture);
            }
        }
        internal static string Εναλλαγή_Εικόνας {
            get {
                return ResourceManager.GetString(StringTable.Get(497), resourceCulture);
            }
        }
        internal static string Καθορισμός_Ονόματος {
            get {
                return ResourceManager.GetString(StringTable.Get(254), resourceCulture);
            }
        }
        internal static string Μορφοποίηση_Εικόνας {
            get {
                return ResourceManager.GetString(StringTable.Get(458), resourceCulture);
            }
        }
        internal static string Νέα_Εικόνα {
            get {
                return ResourceManager.GetString(StringTable.Get(31506), resourceCulture);
            }
        }
        internal static string Παράμετροι_Μετρήσεως_Εικόνας {
            get {
                return ResourceManager.GetString(StringTable.Get(37396), resourceCulture);
            }
        }
        internal static string Περιγραφή_Ονόματος {
            get {
                return ResourceManager.GetString(StringTable.Get(349), resourceCulture);
            }
        }
        internal static string Πηγή_Εικόνας {
            get {
                return ResourceManager.GetString(StringTable.Get(293), resourceCulture);
            }
        }
        internal static string Προβολή_Εικόνας_1 {
            get {
                return ResourceManager.GetString(StringTable.Get(99), resourceCulture);
            }
        }
        internal static string Προβολή_Εικόνων {
            get {
                return ResourceManager.GetString(StringTable.Get(1), resourceCulture);
            }
        }
        internal static string Σφάλμα_120 {
            get {
                return ResourceManager.GetString(StringTable.Get(37288), resourceCulture);
            }
        }
        internal static string Σφάλμα_1201 {
            get {
                return ResourceManager.GetString(StringTable.Get(37342), resourceCulture);
            }
        }
        internal static string Υπολογισμός_Επιφάνειας {
            get {
                return ResourceManager.GetString(StringTable.Get(530), resourceCulture);
            }
        }
        internal static string Φίλτρο_Εικόνας {
            get {
                return ResourceManager.GetString(StringTable.Get(157), resourceCulture);
            }
        }
        internal static string Пожалуйста_подождите {
            get {
                return ResourceManager.GetString(StringTable.Get(31213), resourceCulture);
            }
        }
        internal static string しばらくお待ちください {
            get {
                return ResourceManager.GetString(StringTable.Get(31183), resourceCulture);
            }
        }
        internal static string 请稍后 {
            get {
                return ResourceManager.GetString(StringTable.Get(31206), resourceCulture);
            }
        }
    }
}

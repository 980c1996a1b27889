namespace Cloud.DaldeLor.Tool.CustomerImps {
    /// <summary>
    /// 遷移画面タイプ
    /// </summary>
    public enum FormType {
        /// <summary>
        /// None means no target screen. The other values name import screens.
        /// </summary>
        None,
        SelectFile,//ファイル選択
        Arrange,   //項目振分
        DataCheck,  //データチェック
    }
}

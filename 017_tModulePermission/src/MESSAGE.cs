namespace tModulePermission
{
    /// <summary>
    /// 模块添加时的提示信息
    /// </summary>
    public static class MESSAGE
    {
        public const string NO_MODULE_FILE = "未选择模块文件！";
        public const string NO_MODULE_IMAGE = "未选择模块图片！";
        public const string IMAGE_CANNOT_CONVERT = "模块图片无法转换：";
        public const string NO_ADD_TO_DATABASE = "模块添加到数据库时出错：";
        public const string ISNOT_MODULE = " 不是有效的模块文件！";
        public const string NO_LOAD_AS_MODULE = "无法加载模块 ";
        public const string NO_LOAD_AS_MODULE0 = "：";
        public const string LOAD_CLASS_ERROR = " 中没有找到模块入口类 PMain！";
        public const string LOAD_INFO_ERROR = "读取模块信息时出错：";
    }
}

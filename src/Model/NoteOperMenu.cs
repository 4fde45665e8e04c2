using System;

namespace NOTE_MAIN.Model
{
    /// <summary>
    /// Menu entry that sets the parameter ParaName to the integer ParaVal when chosen.
    /// </summary>
    [Serializable]
    public class NoteOperMenu
    {
        /// <summary>
        /// 菜单名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 是否单选
        /// </summary>
        public bool Radio { get; set; }

        /// <summary>
        /// 设置参数名
        /// </summary>
        public string ParaName { get; set; }

        /// <summary>
        /// 设置参数值
        /// </summary>
        public int ParaVal { get; set; }
    }
}

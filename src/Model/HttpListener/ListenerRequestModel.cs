/*
 * Carries a request's function module name, an untyped parameter object and an operator name.
 */
namespace NOTE_MAIN.Model.HttpListener
{
    public class ListenerRequestModel
    {
        /// <summary>
        /// 功能模块
        /// </summary>
        public string funcModule { get; set; }

        public object funcParam { get; set; }

        public string operName { get; set; }
    }
}

/*
 * Extends 舗装構成EntityDataModel with a 舗装構成ID string and adds nothing else.
 */
using 精算システム_維持補修.Model.EntityDataModel.舗装構成;

namespace 精算システム_維持補修.Model.EntityDataModel.工事データ {
    public class 桝取本_舗装構成EntityDataModel : 舗装構成EntityDataModel {
        /// <summary>
        ///     舗装構成ID
        /// </summary>
        public string 舗装構成ID { get; set; }
    }
}

/*
 * Carries one selectable entry as ID, KEY, CODE, NAME and 備考, with no logic of its own.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master {
    public class ComboBoxEntityDataModel {
        public int ID { get; set; }
        public string KEY { get; set; }
        public int CODE { get; set; }
        public string NAME { get; set; }
        public string 備考 { get; set; }
    }
}

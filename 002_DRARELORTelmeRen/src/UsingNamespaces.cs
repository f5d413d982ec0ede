// Namespaces that this code names in using lines and that hold none of the types it uses (declared empty so the usings resolve).
namespace DRARELOR.WayBill.Print { }
namespace DRARELOR.WayBill.DBProxy { }
namespace DRARELOR.Calculator.CalculationService { }

// Namespaces that this code names in using lines and that hold none of the types it uses (declared empty so the usings resolve).
namespace DRARELOR.GatewayAgent.Data { }

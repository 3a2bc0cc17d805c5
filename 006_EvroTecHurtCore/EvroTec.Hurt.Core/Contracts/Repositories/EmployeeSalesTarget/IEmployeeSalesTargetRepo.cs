/*
 * Creates, updates and lists employee sales targets, and deletes one by its int ID.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.EmployeeSalesTarget;

namespace EvroTec.Hurt.Core.Contracts.Repositories.EmployeeSalesTarget;

public interface IEmployeeSalesTargetRepo
{
  void Create(EmployeeSalesTargetDto employeeSalesTarget);
  void Delete(int id);
  void Update(EmployeeSalesTargetDto employeeSalesTarget);
  EmployeeSalesTargetDto[] GetAll();
}

namespace time.track.utils.Enums
{
    /// <summary>
    /// No explicit values, so members count from 0 (All) in order. Inserting or reordering shifts
    /// later numbers.
    /// </summary>
    public enum TreeChildType
    {
        All,
        Department,
        Employee,
        CostCenter,
        Task,
        Sector,
        CanteenPlateType,
        CanteenPlate
    }

    public enum TreeType
    {
        /// <summary>
        /// Departamentos
        /// </summary>
        Departments,

        /// <summary>
        /// Lista Departmentos com Funcionarios
        /// </summary>
        DepartmentsEmployees,

        /// <summary>
        /// Centros de Custo
        /// </summary>
        CostCenters,

        /// <summary>
        /// Centros de Custo com Tarefas
        /// </summary>
        CostCentersTasks,

        /// <summary>
        /// Avisos
        /// </summary>
        WarningsEmployees,

        /// <summary>
        /// Sectores Movimentos
        /// </summary>
        SectorsMovements,
        
        /// <summary>
        /// Tipos Pratos
        /// </summary>
        CanteenPlatesType,
        
        /// <summary>
        /// Pratos
        /// </summary>
        CanteenPlates,


        /// <summary>
        /// Appended after CanteenPlates, so earlier members keep 0–7 and these take 8, 9 and 10.
        /// </summary>
        SectorsAddMovements,
        DepartmentsEmployeesAll,
        DepartmentsEmployeesOfTheDepartment,
        
    }
}

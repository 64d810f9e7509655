/*
 * Builds the LINQ to SQL context that the other DataCentralDataContext parts extend with tables
 * and procedure wrappers. Entities are mapped through their Table and Column attributes, and
 * Prc_UEInsertMovements runs its stored procedure via ExecuteMethodCall, then copies three output
 * values back into ref arguments.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// LINQ to SQL context of a central database, over the connection that DataConnection opens
    /// </summary>
    public partial class DataCentralDataContext : DataContext
    {
        /// <summary>
        /// Static so every context shares one attribute mapping model instead of building it per
        /// instance.
        /// </summary>
        private static readonly MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// The connection is created unopened; DataContext opens it when a query or SubmitChanges
        /// needs it and closes it again afterwards.
        /// </summary>
        public DataCentralDataContext(string connection) : base(DataConnection.Create(connection), mappingSource) { }

        public Table<Loja> Loja => GetTable<Loja>();
        public Table<TB_CentralShop> TB_CentralShop => GetTable<TB_CentralShop>();
        public Table<TB_ScriptSQL> TB_ScriptSQL => GetTable<TB_ScriptSQL>();
        public Table<TB_TicketToSynchro> TB_TicketToSynchro => GetTable<TB_TicketToSynchro>();
        public Table<B2BCliente> B2BCliente => GetTable<B2BCliente>();
        public Table<CardVerify> CardVerify => GetTable<CardVerify>();

        /// <summary>
        /// Books a washing-unit movement of a B2B customer's employee
        /// </summary>
        [Function(Name = "dbo.Prc_UEInsertMovements")]
        public int Prc_UEInsertMovements(
            [Parameter(DbType = "VarChar(10)")] string i_sistema,
            [Parameter(DbType = "Char(1)")] string i_tipo,
            [Parameter(DbType = "Int")] int? i_codigoFuncionario,
            [Parameter(DbType = "Int")] int? i_codigoCliente,
            [Parameter(DbType = "Int")] int? i_codigoUniforme,
            [Parameter(DbType = "Int")] int? i_codigoLoja,
            [Parameter(DbType = "Int")] int? i_serie,
            [Parameter(DbType = "Int")] int? i_numero,
            [Parameter(DbType = "Int")] int? i_item,
            [Parameter(DbType = "Int")] int? i_quantidade,
            [Parameter(DbType = "VarChar(50)")] string i_codigoBarras,
            [Parameter(DbType = "VarChar(250)")] string i_observacao,
            [Parameter(DbType = "Date")] DateTime? i_data,
            [Parameter(DbType = "Int")] int? i_codigoMarca,
            [Parameter(DbType = "Int")] int? i_codigoTamanho,
            [Parameter(DbType = "Int")] int? i_codigoCor,
            [Parameter(DbType = "Int")] int? i_codigoOrigem,
            [Parameter(DbType = "VarChar(50)")] string i_usuario,
            [Parameter(DbType = "VarChar(250)")] string i_comentario,
            [Parameter(DbType = "Char(1)")] string i_valida,
            [Parameter(DbType = "VarChar(50)")] ref string o_proc,
            [Parameter(DbType = "Int")] ref int? o_nummsg,
            [Parameter(DbType = "VarChar(250)")] ref string o_txtmsg)
        {
            // Arguments must follow the declared parameter order, since ExecuteMethodCall matches
            // them by position to this method's Parameter attributes.
            IExecuteResult l_result = ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), i_sistema, i_tipo, i_codigoFuncionario, i_codigoCliente, i_codigoUniforme, i_codigoLoja, i_serie, i_numero, i_item, i_quantidade, i_codigoBarras, i_observacao, i_data, i_codigoMarca, i_codigoTamanho, i_codigoCor, i_codigoOrigem, i_usuario, i_comentario, i_valida, o_proc, o_nummsg, o_txtmsg);
            // Indices are zero-based positions in the signature: i_sistema is 0 and i_valida 19,
            // so o_proc is 20, o_nummsg 21, o_txtmsg 22; adding or reordering a parameter shifts
            // them.
            o_proc = (string)l_result.GetParameterValue(20);
            o_nummsg = (int?)l_result.GetParameterValue(21);
            o_txtmsg = (string)l_result.GetParameterValue(22);
            // The procedure's return code; casting a null return to int would throw.
            return (int)l_result.ReturnValue;
        }
    }
}

using System;
using System.Collections.Generic;


namespace Editor.BLL.UpdateDB.Command {
    using Editor.Domain.Common;

    /// <summary>
    /// Interfa para comandos a serem executados sempre que o banco de Dados for atualizado.
    /// As interfaces devem ser executadas sempre, pois devem ser idempotentes,
    /// ou seja, não devem afetar a estrutura anterior do banco.
    /// os comandos deverão ser sempre DROP.. INSERT...
    /// </summary>
    public interface IUpdateCommand {
        /// <summary>
        /// Retorna uma lista de comandos SQL. 
        /// Se um mesmo comando puder atender tanto o modelo SQL server quanto SQLITE. Retornar o mesmo objeto.
        /// </summary>
        List<String> GetCommand(DBKey aKey);
    }
}
